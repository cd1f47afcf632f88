/*
 * Empty MonoBehaviour; its constructor, Start, Update and Main do nothing.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : UnityEngine.MonoBehaviour
{

	public  NewBehaviourScript()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void  Update()
	{
	}

	public virtual void  Main()
	{
	}
}

/*
 * A component with only an empty Main method, so it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class change : UnityEngine.MonoBehaviour
{
	public virtual void Main()
	{
	}
}

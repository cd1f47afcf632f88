/*
 * Handles player two being hit by the object named bambuk. It counts the loss, logs a win for
 * player one, and puts both players back at their start positions, with both pivots set to
 * body-center mode and angle zero.
 */
using UnityEngine;

[System.Serializable]
public class colli : UnityEngine.MonoBehaviour
{

	public int lost = 0;

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.name == "bambuk")
		{
			lost++;
			UnityEngine.Debug.Log("Player1 won (" + lost + " times)");
			this.GetComponentInParent<behave>().rotatePoint = true;
			this.GetComponentInParent<behave>().grade = 0;
			this.GetComponentInParent<behave>().dirMod = 1;
			this.transform.parent = null;
			// GetComponentInParent checks this object first, so this returns its own Transform and
			// moves it to x 7.
			this.GetComponentInParent<Transform>().position = new Vector3(7, 0, 0);
			col.gameObject.GetComponentInParent<rotation>().GetComponentInParent<rotate>().rotatePoint = true;
			col.gameObject.GetComponentInParent<rotation>().GetComponentInParent<rotate>().grade = 0;
			col.gameObject.GetComponentInParent<rotation>().transform.parent = null;
			col.gameObject.GetComponentInParent<rotation>().GetComponentInParent<Transform>().position = new Vector3(-7, 0, 0);
			this.transform.position = this.GetComponentInParent<Transform>().position;
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}

/*
 * Mirror of colli for player one. A hit by bambuk2 counts a loss and logs a win for player two. It
 * returns player one to x -7 and player two to x 7, with both pivots set to body-center mode and
 * angle zero.
 */
using UnityEngine;

[System.Serializable]
public class rotation : UnityEngine.MonoBehaviour
{
	public int lost = 0;

	public virtual void Start()
	{

	}

	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.name == "bambuk2")
		{
			lost++;
			UnityEngine.Debug.Log("Player2 won (" + lost + " times)");
			this.GetComponentInParent<rotate>().rotatePoint = true;
			this.GetComponentInParent<rotate>().grade = 0;
			this.GetComponentInParent<rotate>().dirMod = 1;
			this.transform.parent = null;
			// After unparenting, the Transform found is this object's own, so this object moves to
			// x -7.
			this.GetComponentInParent<Transform>().position = new Vector3(-7, 0, 0);
			col.gameObject.GetComponentInParent<colli>().GetComponentInParent<behave>().rotatePoint = true;
			col.gameObject.GetComponentInParent<colli>().GetComponentInParent<behave>().grade = 0;
			col.gameObject.GetComponentInParent<colli>().transform.parent = null;
			col.gameObject.GetComponentInParent<colli>().GetComponentInParent<Transform>().position = new Vector3(7, 0, 0);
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

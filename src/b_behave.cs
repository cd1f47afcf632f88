/*
 * Swings the second player around a pivot each frame. The pivot snaps to either the body center or
 * the sword end, takes the player as its child, and turns about Z. Keys n and m switch the pivot
 * point and reverse the direction. wall keeps the moving point on screen by reversing the swing
 * when it reaches an edge. colli resets these public fields after a hit.
 */
using UnityEngine;

[System.Serializable]
public class behave : UnityEngine.MonoBehaviour
{
	public float grade = 0;

	public int dirMod = 1;

	public bool rotatePoint = false;

	public Vector3 g = new Vector3(0, 0, 0);

	public float rotateValue;

	public UnityEngine.GameObject player2;

	public UnityEngine.GameObject end2;

	public UnityEngine.GameObject bodycenter2;

	public float speed = 2;

	public Vector3 screenPos = new Vector3(0, 0, 0);

	public virtual void Start()
	{
		// Objects must exist under these exact names, because the position reads here and every
		// frame use them.
		player2 = UnityEngine.GameObject.Find("gladiator2");
		end2 = UnityEngine.GameObject.Find("end2");
		bodycenter2 = UnityEngine.GameObject.Find("bodycenter2");

		this.transform.position = player2.transform.position;

		rotatePoint = true;
	}

	public virtual void  moving()
	{
		if (UnityEngine.Input.GetKeyDown("n"))
		{
			rotatePoint = !(rotatePoint);

			// Unparenting before the pivot moves keeps the player where it is; the player is
			// reparented at the new pivot just below.
			player2.transform.parent = null;
		}

		if (rotatePoint == true)
		{
			this.transform.position = bodycenter2.transform.position;
			player2.transform.parent = this.transform;
		}

		if (rotatePoint == false)
		{
			this.transform.position = end2.transform.position;
			player2.transform.parent = this.transform;
		}

		if (UnityEngine.Input.GetKeyDown("m"))
		{
			dirMod = -dirMod;
		}

		// The reset runs before the step, so with speed 2 a grade of 360 becomes 0 and then 2.
		if (grade >= 360 || grade <= -360)
		{
			grade = 0;
		}

		grade += speed * dirMod;

		this.transform.rotation = UnityEngine.Quaternion.Euler(0, 0, grade);
	}

	public virtual void  wall()
	{
		if (rotatePoint == true)
		{
			screenPos = UnityEngine.Camera.main.WorldToScreenPoint(end2.transform.position);
			// The 5-degree nudge follows the new direction: grade 100 with dirMod 1 becomes dirMod
			// -1 and grade 95.
			if (screenPos.x < 1 || screenPos.x > UnityEngine.Screen.width - 1)
			{
				dirMod = -dirMod;
				grade += 5 * dirMod;
			}

			if (screenPos.y < 1 || screenPos.y > UnityEngine.Screen.height - 1)
			{
				dirMod = -dirMod;
				grade += 5 * dirMod;
			}
		}
		else
		{
			screenPos = UnityEngine.Camera.main.WorldToScreenPoint(bodycenter2.transform.position);
			if (screenPos.x < 1 || screenPos.x > UnityEngine.Screen.width - 1)
			{
				dirMod = -dirMod;
				grade += 5 * dirMod;
			}

			if (screenPos.y < 1 || screenPos.y > UnityEngine.Screen.height - 1)
			{
				dirMod = -dirMod;
				grade += 5 * dirMod;
			}
		}
	}

	public virtual void  Update()
	{
		moving();
		wall();
	}

	public virtual void  Main()
	{
	}
}

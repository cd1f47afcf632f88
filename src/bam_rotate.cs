/*
 * Player-one twin of behave, driven by keys a and s. Each Update re-anchors the pivot at the body
 * center or the sword end and parents the player to it. It then advances the Z angle by speed
 * times dirMod per frame, and wall reverses the swing when the moving point reaches a screen edge.
 * left, right, up and down compare this player's body center with the opponent's body center.
 * rotation resets these fields after a hit.
 */
using UnityEngine;

[System.Serializable]
public class rotate : UnityEngine.MonoBehaviour
{
	public float grade = 0;

	public int dirMod = 1;

	public bool rotatePoint = false;

	public Vector3 g = new Vector3(0, 0, 0);

	public float rotateValue;

	public UnityEngine.GameObject player;

	public UnityEngine.GameObject end;

	public UnityEngine.GameObject bodycenter;

	public float speed = 2;

	public int waitAcl = 10;

	public bool stop = false;

	public UnityEngine.GameObject enemySword;

	public UnityEngine.GameObject enemyBody;

	public Vector3 screenPos = new Vector3(0, 0, 0);

	public virtual void Start()
	{

		// These are lookups by name; a missing object leaves its field null, and the position
		// reads later in Start and in every frame then fail.
		player = UnityEngine.GameObject.Find("gladiator");
		end = UnityEngine.GameObject.Find("end");
		bodycenter = UnityEngine.GameObject.Find("bodycenter");

		enemySword = UnityEngine.GameObject.Find("end2");
		enemyBody = UnityEngine.GameObject.Find("bodycenter2");

		this.transform.position = player.transform.position;

		rotatePoint = true;
		UnityEngine.Debug.Log(UnityEngine.Screen.height + " ,  " + UnityEngine.Screen.width);
	}

	public virtual void  inputTest()
	{

		if (UnityEngine.Input.GetKeyDown("a"))
		{
			rotatePoint = !(rotatePoint);

			// Detaching first lets moving() relocate the pivot without dragging the player and
			// then reparent it in place.
			player.transform.parent = null;
		}
		if (UnityEngine.Input.GetKeyDown("s"))
		{
			dirMod = -dirMod;
		}
	}

	public virtual bool left()
	{
		// The comparison is strict, so an equal x makes both left() and right() false; up() and
		// down() behave the same way on y.
		return bodycenter.transform.position.x < enemyBody.transform.position.x;
	}
	public virtual bool right()
	{
		return bodycenter.transform.position.x > enemyBody.transform.position.x;
	}
	public virtual bool up()
	{
		return bodycenter.transform.position.y > enemyBody.transform.position.y;
	}
	public virtual bool down()
	{
		return bodycenter.transform.position.y < enemyBody.transform.position.y;
	}

	public virtual void AI()
	{

	}

	public virtual void  moving()
	{
		inputTest();

		// With the body center as pivot the sword end swings; with the end as pivot the body
		// swings around it.
		if (rotatePoint == true)
		{
			this.transform.position = bodycenter.transform.position;
			player.transform.parent = this.transform;
		}

		if (rotatePoint == false)
		{
			this.transform.position = end.transform.position;
			player.transform.parent = this.transform;
		}

		// The angle counts frames, not time: at speed 2 one full turn takes 180 Update calls.
		if (grade >= 360 || grade <= -360)
		{
			grade = 0;
		}

		grade += speed * dirMod;

		this.transform.rotation = UnityEngine.Quaternion.Euler(0, 0, grade);


	}

	public virtual void  wall()
	{

		// Checks the point that is moving: the end when pivoting on the body, and the body when
		// pivoting on the end.
		if (rotatePoint == true)
		{
			screenPos = UnityEngine.Camera.main.WorldToScreenPoint(end.transform.position);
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
			screenPos = UnityEngine.Camera.main.WorldToScreenPoint(bodycenter.transform.position);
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
		// moving runs first so that wall tests positions after this frame's rotation.
		moving();
		wall();
	}

	public virtual void  Main()
	{
	}
}

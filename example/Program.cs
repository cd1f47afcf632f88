// Does the Unity editor's part for src/: builds the scene that the scripts find by name, then plays
// one frame a line of standard input, the line's characters being the keys pressed in that frame.
using System;
using System.Linq;
using UnityEngine;

new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
Gladiator("gladiator", "bodycenter", "bambuk", "end", -7).AddComponent<rotation>();
new GameObject("rotate").AddComponent<rotate>();
Gladiator("gladiator2", "bodycenter2", "bambuk2", "end2", 7).AddComponent<colli>();
new GameObject("behave").AddComponent<behave>();

var shown = new[] { "bodycenter", "end", "bodycenter2", "end2" }.Select(GameObject.Find).ToArray();
string keys;
while ((keys = Console.ReadLine()) != null)
{
	// An empty line still plays a frame, with no key down.
	Engine.Frame(keys.Select(key => key.ToString()).ToArray());
	// Stands in for the renderer.
	Console.WriteLine("bodycenter " + shown[0].transform.position + " end " + shown[1].transform.position
		+ " | bodycenter2 " + shown[2].transform.position + " end2 " + shown[3].transform.position);
}

// A gladiator at x, its stick 3 long pointing toward the middle of the screen.
static GameObject Gladiator(string body, string bodycenter, string bambuk, string end, float x)
{
	// For x = -7 this is 1, so the stick centre sits at -5.5 and the end at -4.
	var toMiddle = -Math.Sign(x);
	var gladiator = Place(body, x, null, 0.5f);
	Place(bodycenter, x, gladiator, 0);
	var stick = Place(bambuk, x + toMiddle * 1.5f, gladiator, 1.5f);
	Place(end, x + toMiddle * 3, stick, 0);
	return gladiator;
}

static GameObject Place(string name, float x, GameObject parent, float colliderRadius)
{
	var placed = new GameObject(name);
	placed.transform.position = new Vector3(x, 0, 0);
	// This is set after the world position, which the parent setter keeps.
	placed.transform.parent = parent?.transform;
	// Only body and stick collide. With radii 0.5 and 1.5, set 1.5 apart, they overlap from the
	// start.
	if (colliderRadius > 0)
	{
		placed.AddComponent<Collider2D>().radius = colliderRadius;
	}
	return placed;
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the host from a fresh scene and empty PlayerPrefs, and reads what the engine printed.
public abstract class Scene
{
	readonly StringWriter printed = new StringWriter();

	protected Scene()
	{
		Engine.Reset();
		Console.SetOut(printed);
	}

	protected static T Make<T>(string tag = "Untagged", string name = null) where T : Component
	{
		return new GameObject(name ?? typeof(T).Name) { tag = tag }.AddComponent<T>();
	}

	protected static AudioClip Clip(string name) => new AudioClip { name = name };

	protected static void Tap(Component target) => target.gameObject.SendMessage("OnMouseDown");

	// What the physics engine would report: the other object's collider entering the target's.
	protected static void Hit(Component target, Component other)
	{
		target.gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>() ?? other.gameObject.AddComponent<Collider2D>());
	}

	protected static void Start() => PlayerPrefs.SetInt("gameStarted", 1);

	protected int Printed(string line) => printed.ToString().Split('\n').Count(printedLine => printedLine.TrimEnd() == line);

	protected static int Named(string name) => Engine.objects.Count(found => found.name == name);
}

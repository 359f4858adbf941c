using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads the example's scene and acts in it as a player would.
static class Play
{
	// The scene for the level, built but before its first frame, with nothing saved.
	public static void Load(int level)
	{
		PlayerPrefs.DeleteAll();
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 0);
		Input.SetButton("Aim", false);
		Input.SetButton("Fire3", false);
		GameManager.Instance.selectedPlayer = 2;
		GameManager.Instance.CurrentLevel = level;
		Application.loader = Scene.Load;
		Application.LoadLevel(1);
	}

	public static void Frames(int count)
	{
		for (; count > 0; count--)
			Application.RunFrame(0.02f);
	}

	// The object of that name, active or not.
	public static GameObject Find(string name)
	{
		return GameObject.all.Find(g => g.name == name);
	}

	public static T Get<T>(string name)
	{
		return Find(name).GetComponent<T>();
	}

	public static void Click(string name, string method)
	{
		Find(name).SendMessage(method);
	}

	public static void Collide(string name, string other)
	{
		Find(name).SendMessage("OnCollisionEnter", new Collision { gameObject = Find(other) });
	}

	public static void Trigger(string name, string other)
	{
		Find(name).SendMessage("OnTriggerEnter", Find(other).GetComponent<Collider>());
	}

	// What the console got while the action ran.
	public static string Log(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}
}

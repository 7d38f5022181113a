using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts a scene as the host does and drives it with the host's commands.</summary>
static class Play
{
	static StringWriter output;

	/// <summary>A fresh scene, with empty PlayerPrefs but for the KEY=VALUE ones given, and the ads as at program start.</summary>
	public static void Start (string scene, params string[] prefs)
	{
		PlayerPrefs.DeleteAll ();
		AdNetworks.Reset ();
		Time.timeScale = 1f;
		Scenes.Register ();
		foreach (string pref in prefs)
			Host.SetPref (pref);
		Console.SetOut (output = new StringWriter ());
		PlayerLoop.Load (scene);
	}

	public static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Host.Run (command);
	}

	/// <summary>How many printed lines are the text, or start with it and a space.</summary>
	public static int Printed (string text)
	{
		return output.ToString ().Split ('\n').Count (line => line == text || line.StartsWith (text + " "));
	}

	public static IEnumerable<GameObject> All (string name)
	{
		return PlayerLoop.Objects.Where (o => o.name == name);
	}

	public static GameObject Obj (string name)
	{
		return All (name).First ();
	}

	public static T Get<T> (string name)
	{
		return Obj (name).GetComponent<T> ();
	}

	/// <summary>The path point number (1-based) and the sideways offset at which a pickup stands.</summary>
	public static (int point, float lane) Place (GameObject pickup)
	{
		Transform path = Obj ("Path").transform;
		for (int i = 0; i < path.childCount; i++) {
			Vector3 d = pickup.transform.position - path.GetChild (i).position;
			if (Math.Abs (d.y) < 0.01f && Math.Abs (d.z) < 0.01f && new[] { -14.5f, 0f, 14.5f }.Any (lane => Math.Abs (d.x - lane) < 0.01f))
				return (i + 1, (float)Math.Round (d.x, 1));
		}
		throw new Xunit.Sdk.XunitException ("not on a path point: " + pickup.transform.position);
	}
}

// The host: does the Unity editor's part. It builds the scene named on the command line, sets the
// PlayerPrefs given as KEY=VALUE, then carries out one command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static int Main (string[] args)
	{
		Scenes.Register ();
		string scene = args.FirstOrDefault (a => !a.Contains ('=')) ?? "Menu";
		if (!Host.IsScene (scene))
			return 1;
		// Prefs are set before the scene loads, so its scripts see them from the start.
		foreach (string pref in args.Where (a => a.Contains ('=')))
			Host.SetPref (pref);
		PlayerLoop.Load (scene);
		string line;
		while ((line = Console.ReadLine ()) != null)
			Host.Run (line);
		return 0;
	}
}

public static class Host
{
	/// <summary>Sets KEY=VALUE in PlayerPrefs: a float where VALUE has a dot, else an int.</summary>
	public static void SetPref (string pref)
	{
		// Main passes only arguments holding '=', so parts[1] exists; a second '=' stays in the
		// value.
		string[] parts = pref.Split ('=', 2);
		if (parts [1].Contains ('.'))
			PlayerPrefs.SetFloat (parts [0], float.Parse (parts [1], CultureInfo.InvariantCulture));
		else
			PlayerPrefs.SetInt (parts [0], int.Parse (parts [1], CultureInfo.InvariantCulture));
	}

	/// <summary>Whether the scene is in the build; if not, prints the scenes that are.</summary>
	public static bool IsScene (string scene)
	{
		if (PlayerLoop.Scenes.ContainsKey (scene))
			return true;
		Console.WriteLine ("no scene " + scene + "; the scenes are " + string.Join (", ", PlayerLoop.Scenes.Keys));
		return false;
	}

	/// <summary>Carries out one command; one it cannot carry out prints why.</summary>
	public static void Run (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string name = words.Length > 1 ? words [1] : "";
		switch (words [0]) {
		case "press":
			// TryParse also accepts numbers, so IsDefined turns away a number that names no
			// KeyCode.
			if (!Enum.TryParse (name, out KeyCode key) || !Enum.IsDefined (key)) {
				Console.WriteLine ("no key " + name);
				return;
			}
			PlayerLoop.Press (key);
			break;
		case "click":
			Button button = Active (name)?.GetComponent<Button> ();
			if (button is null || !button.enabled) {
				Console.WriteLine ("no button to click on " + name);
				return;
			}
			button.onClick.Invoke ();
			break;
		case "touch":
			Collider a = Active (name)?.GetComponent<Collider> (), b = Active (words.Length > 2 ? words [2] : "")?.GetComponent<Collider> ();
			if (a is null || b is null) {
				Console.WriteLine ("touch needs two active objects with colliders");
				return;
			}
			// Each side gets Enter then Stay with the other's collider, as a contact would send
			// them.
			foreach (string method in new[] { "OnTriggerEnter", "OnTriggerStay" }) {
				a.gameObject.SendMessage (method, b);
				b.gameObject.SendMessage (method, a);
			}
			break;
		case "wait":
			// On a failed parse frames stays 0, so no frame runs.
			if (!int.TryParse (name, out int frames))
				Console.WriteLine ("wait needs a number of frames");
			for (int i = 0; i < frames; i++)
				PlayerLoop.Frame ();
			return;
		case "show":
		case "hide":
			GameObject found = PlayerLoop.Objects.FirstOrDefault (o => o.name == name);
			if (found is null)
				Console.WriteLine ("no object " + name);
			else
				found.SetActive (words [0] == "show");
			return;
		case "pause":
		case "resume":
			// The list is taken before any message is sent, so handlers that show or hide objects
			// don't change which objects get it.
			foreach (GameObject obj in PlayerLoop.Objects.Where (o => o.activeInHierarchy).ToList ())
				obj.SendMessage ("OnApplicationPause", words [0] == "pause");
			return;
		case "load":
			if (IsScene (name)) {
				PlayerLoop.Load (name);
				Console.WriteLine ("Loaded scene " + name);
			}
			return;
		case "look":
			foreach (GameObject obj in PlayerLoop.Objects.Where (o => o.name == name))
				Look (obj);
			return;
		default:
			Console.WriteLine ("unknown command " + words [0]);
			return;
		}
		// Only press, click and touch fall through to here, advancing one frame so their effects
		// run; every other command returns first.
		PlayerLoop.Frame ();
	}

	static GameObject Active (string name)
	{
		return PlayerLoop.Objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
	}

	static void Look (GameObject obj)
	{
		Console.WriteLine (obj.name + " active=" + obj.activeInHierarchy + " position=" + obj.transform.position + " angles=" + obj.transform.localEulerAngles);
		// Skip(1) leaves out the Transform, which comes first and whose position and angles are
		// already printed above.
		foreach (Component component in obj.GetComponents<Component> ().Skip (1)) {
			var values = component.GetType ().GetMembers (BindingFlags.Instance | BindingFlags.Public)
				.Where (m => m.DeclaringType != typeof (Component) && m.DeclaringType != typeof (UnityEngine.Object))
				.Select (m => (m.Name, value: m is FieldInfo f ? f.GetValue (component) : m is PropertyInfo p && p.GetIndexParameters ().Length == 0 ? p.GetValue (component) : null))
				.Where (v => v.value is string || v.value is bool || v.value is Vector3 || (v.value?.GetType ().IsPrimitive ?? false))
				.Select (v => v.Name + "=" + Convert.ToString (v.value, CultureInfo.InvariantCulture));
			Console.WriteLine ("  " + component.GetType ().Name + ": " + string.Join (" ", values));
		}
	}
}

// Stand-in for the Unity engine's built-in components (Collider, MeshRenderer, Animation) and its UI
// (Text, Button, Image, UnityEvent): they hold state for the scripts and draw nothing.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState> ();
		string playing;

		/// <summary>The clip's state, or null where the object has no clip of that name.</summary>
		public AnimationState this [string name] => clips.GetValueOrDefault (name);

		public void AddClip (string name) // host
		{
			clips [name] = new AnimationState ();
		}

		public void CrossFade (string animation, float fadeLength)
		{
			if (clips.ContainsKey (animation))
				playing = animation;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class Button : Behaviour
	{
		public UnityEvent onClick { get; } = new UnityEvent (); // host
	}

	public class Image : Behaviour
	{
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent // host
	{
		readonly List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call)
		{
			listeners.Add (call);
		}

		public void Invoke ()
		{
			foreach (UnityAction call in listeners)
				call ();
		}
	}
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.SocialPlatforms
{
}

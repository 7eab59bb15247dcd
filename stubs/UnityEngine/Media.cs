// Stand-in for Unity's animation, sound, camera and art types (Animator, AudioSource, AudioClip,
// Material, Texture2D, Camera): plain placeholders; AudioSource prints what it plays and stops.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public float speed = 1f;

		public void SetBool (string name, bool value) { bools [name] = value; }

		public bool GetBool (string name) { return bools.TryGetValue (name, out bool value) && value; }

		// The state of that name plays while its bool is on.
		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) { return new AnimatorStateInfo (this); }

		public static int StringToHash (string name) { return name.GetHashCode (); }
	}

	public struct AnimatorStateInfo
	{
		readonly Animator animator;

		internal AnimatorStateInfo (Animator animator) { this.animator = animator; }

		public bool IsName (string name) { return animator.GetBool (name); }
	}

	public class AudioClip : Object
	{
		public AudioClip (string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public bool loop;
		public AudioClip clip;

		public void Play ()
		{
			Console.WriteLine ("Sound: " + name + " plays " + (clip == null ? "nothing" : clip.name) + (loop ? " (loop)" : string.Empty));
		}

		public void Stop ()
		{
			Console.WriteLine ("Sound: " + name + " stops");
		}

		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine ("Sound: " + name + " plays " + (clip == null ? "nothing" : clip.name) + " once");
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height) { }
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Camera : Behaviour
	{
		// The active camera tagged MainCamera.
		public static Camera main {
			get {
				GameObject go = Engine.objects.Find (o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera> () != null);
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}
	}
}

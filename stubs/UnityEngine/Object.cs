// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): a plain scene of objects driven by the frame loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) {
				return aNull && bNull;
			}
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static implicit operator bool (Object o) { return !(o == null); }

		public override bool Equals (object other) { return other is Object o ? this == o : other == null && this == null; }

		public override int GetHashCode () { return base.GetHashCode (); }

		// A prefab is built afresh and named "<name>(Clone)"; null throws, as in Unity.
		public static Object Instantiate (Object original)
		{
			GameObject prefab = original as GameObject;
			if (original == null) {
				throw new ArgumentException ("The Object you want to instantiate is null.");
			}
			// Unity clones any object, scene GameObjects and components included; this stub
			// accepts only a GameObject carrying a builder and throws NotSupportedException for
			// anything else.
			if (prefab == null || prefab.builder == null) {
				throw new NotSupportedException ("Only prefabs from Resources can be instantiated: " + original.name);
			}
			GameObject clone = null;
			Engine.Build (() => {
				clone = new GameObject (prefab.name + "(Clone)");
				prefab.builder (clone);
			});
			return clone;
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object obj)
		{
			if (obj != null) {
				Engine.pendingDestroy.Add (obj);
			}
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			go.transform.root.gameObject.keep = true;
		}

		public override string ToString () { return name; }
	}

	public sealed class GameObject : Object
	{
		bool active = true;
		internal bool keep;
		internal readonly List<Component> components = new List<Component> ();
		internal Action<GameObject> builder;
		readonly Transform ownTransform;

		public string tag { get; set; } = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			ownTransform = new Transform ();
			Engine.Attach (this, ownTransform);
			Engine.objects.Add (this);
		}

		// A prefab: not in the scene, built by Instantiate.
		internal GameObject (string name, Action<GameObject> builder)
		{
			this.name = name;
			this.builder = builder;
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) {
				Engine.Activated (this);
			}
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components) {
				if (c is T found && !c.destroyed) {
					return found;
				}
			}
			return null;
		}

		public T AddComponent<T> () where T : Component
		{
			T c = (T)Activator.CreateInstance (typeof (T), true);
			Engine.Attach (this, c);
			return c;
		}

		public void SendMessage (string methodName) { SendMessage (methodName, null); }

		public void SendMessage (string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray ()) {
				if (c is MonoBehaviour && Engine.Call (c, methodName, value)) {
					received = true;
				}
			}
			if (!received) {
				Engine.Error ("SendMessage " + methodName + " has no receiver on " + name);
			}
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// Any string works as a tag here and an unknown one just finds nothing, whereas Unity
			// throws for a tag not defined in its tag list.
			return Engine.objects.Find (go => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }

		public override string name {
			get { return owner.name; }
			set { owner.name = value; }
		}

		public string tag {
			get { return owner.tag; }
			set { owner.tag = value; }
		}

		public T GetComponent<T> () where T : Component { return owner.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;

		public bool isActiveAndEnabled { get { return enabled && !destroyed && owner.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		// Calls the method by name after the given seconds of scaled time.
		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Engine.Timer { owner = this, method = methodName, due = Time.time + time });
		}

		public Coroutine StartCoroutine (string methodName)
		{
			return StartCoroutine ((IEnumerator)Engine.Method (GetType (), methodName).Invoke (this, null));
		}

		// Runs to the first yield at once; the rest resumes in the frame loop.
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine { owner = this, body = routine };
			Engine.Resume (r);
			return new Coroutine ();
		}

		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		// Setting the parent keeps the world position, as in Unity.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
				// Only world position is restored; Unity's parent setter also keeps world rotation
				// and scale, while here localRotation and localScale stay unchanged, so those
				// change in world space.
				position = world;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		// A child moves with its parent: world position = parent's + local.
		public Vector3 position {
			// The parent's rotation and scale are ignored here, unlike Unity, where a child's
			// local offset is rotated and scaled by its parent before being added.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set {
				Quaternion p = parentTransform == null ? Quaternion.identity : parentTransform.rotation;
				localRotation = new Quaternion (-p.x, -p.y, -p.z, p.w) * value;
			}
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		public Vector3 lossyScale {
			get { return parentTransform == null ? localScale : Vector3.Scale (parentTransform.lossyScale, localScale); }
		}

		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }

		public void LookAt (Transform target, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation (target.position - position, worldUp);
		}

		public IEnumerator GetEnumerator () { return children.ToArray ().GetEnumerator (); }
	}
}

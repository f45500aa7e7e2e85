// Stand-in for the Unity engine (UnityEngine): the object model. Object, GameObject, Component,
// Transform, Behaviour and MonoBehaviour, with names, tags, the active flag, the hierarchy, finding,
// instantiating (deep copy) and destroying. Engine.cs runs the frames and sends the messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum Space { World, Self }

	[AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }

	public class Object
	{
		private static int nextId = 1;
		private readonly int instanceId = nextId++;
		private string objName = string.Empty;
		internal bool destroyed;

		public virtual string name { get { return objName; } set { objName = value; } }
		public int GetInstanceID() { return instanceId; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return instanceId; }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t) { if (o) Engine.ScheduleDestroy(o, t); }
		public static void DestroyImmediate(Object o) { if (o) Engine.DestroyNow(o); }
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			if (go) go.transform.root.gameObject.persistent = true;
		}

		public static Object Instantiate(Object original) { return Engine.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null, null); }

		/// <summary>An array of the very type asked for, so callers may cast it to that type's array.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.Objects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
			}
			Array arr = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) arr.SetValue(found[i], i);
			return (Object[])arr;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;
		/// <summary>A prefab of the asset table: outside the scene, never updated, only copied.</summary>
		internal bool isAsset;
		private bool activeSelfFlag = true;
		private Transform tr;
		/// <summary>
		/// Any string is accepted as a tag in this stub, while Unity throws when a tag not defined
		/// in the project is assigned.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			tr = new Transform();
			tr.Attach(this);
			components.Add(tr);
			isAsset = Engine.makingPrefab > 0;
			if (!isAsset) Engine.Register(this);
		}

		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy { get { return activeSelfFlag && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value)
		{
			if (activeSelfFlag == value) return;
			activeSelfFlag = value;
			if (value) Engine.ActivateTree(this);
		}
		public void SetActiveRecursively(bool value)
		{
			SetActive(value);
			foreach (Transform c in tr) c.gameObject.SetActiveRecursively(value);
		}
		public bool CompareTag(string t) { return tag == t; }

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		/// <summary>By the name of the type or of any type it derives from ("Renderer" finds any renderer).</summary>
		public Component GetComponent(string typeName)
		{
			foreach (Component c in components)
				for (Type t = c.GetType(); t != null; t = t.BaseType)
					if (t.Name == typeName && !c.destroyed) return c;
			return null;
		}
		public T[] GetComponents<T>() where T : class { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }
		/// <summary>
		/// Inactive children are searched too in this stub, while Unity's GetComponentInChildren
		/// returns only components on active GameObjects.
		/// </summary>
		public T GetComponentInChildren<T>() where T : class
		{
			T c = GetComponent<T>();
			if (c != null) return c;
			foreach (Transform ch in tr) { c = ch.gameObject.GetComponentInChildren<T>(); if (c != null) return c; }
			return null;
		}
		/// <summary>
		/// Components of inactive children are gathered too in this stub, while Unity's
		/// GetComponentsInChildren leaves out inactive GameObjects unless it is asked to include
		/// them.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> l = new List<T>(GetComponents<T>());
			foreach (Transform ch in tr) l.AddRange(ch.gameObject.GetComponentsInChildren<T>());
			return l.ToArray();
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.Attach(this);
			components.Add(c);
			Engine.Created(c);
			return c;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public void SendMessage(string method) { Engine.Send(this, method, null, false); }
		public void SendMessage(string method, object value) { Engine.Send(this, method, value, true); }

		/// <summary>The first active object of that name; a path "a/b" looks under the object a.</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			foreach (GameObject go in Engine.Objects())
			{
				if (go.name != parts[0] || !go.activeInHierarchy) continue;
				if (parts.Length == 1) return go;
				Transform t = go.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Objects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }
	}

	public class Component : Object
	{
		private GameObject go;
		internal void Attach(GameObject owner) { go = owner; }
		/// <summary>The engine's own per-frame work of a built-in component (particles).</summary>
		internal virtual void Tick(float dt) { }
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool CompareTag(string t) { return go.tag == t; }
		public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
		public T[] GetComponents<T>() where T : class { return go.GetComponents<T>(); }
		public T GetComponentInChildren<T>() where T : class { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() where T : class { return go.GetComponentsInChildren<T>(); }
		public Renderer renderer { get { return go.renderer; } }
		public Collider collider { get { return go.collider; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public Camera camera { get { return go.camera; } }
		public AudioSource audio { get { return go.audio; } }
		public ParticleEmitter particleEmitter { get { return go.particleEmitter; } }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field here, so setting it calls no OnEnable or OnDisable, while Unity
		/// calls them as the flag changes.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }
		public void Invoke(string method, float time) { Engine.AddInvoke(this, method, time); }
		public void CancelInvoke() { Engine.CancelInvoke(this, null); }
		public void CancelInvoke(string method) { Engine.CancelInvoke(this, method); }
		public bool IsInvoking(string method) { return Engine.IsInvoking(this, method); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string method) { return StartCoroutine((IEnumerator)Engine.Call(this, method, null, false)); }
	}

	public class Coroutine { internal IEnumerator routine; internal MonoBehaviour owner; internal object waiting; }
	public sealed class WaitForEndOfFrame { }
	public sealed class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component, IEnumerable
	{
		private Transform parentT;
		private readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentT; }
			set { SetParent(value, true); }
		}
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position; Quaternion rot = rotation; Vector3 scl = lossyScale;
			if (parentT != null) parentT.children.Remove(this);
			parentT = p;
			if (p != null) p.children.Add(this);
			if (!worldPositionStays) return;
			position = pos; rotation = rot;
			Vector3 ps = p != null ? p.lossyScale : Vector3.one;
			localScale = new Vector3(Div(scl.x, ps.x), Div(scl.y, ps.y), Div(scl.z, ps.z));
		}
		private static float Div(float a, float b) { return Math.Abs(b) < 1e-8f ? a : a / b; }
		public Transform root { get { return parentT == null ? this : parentT.root; } }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
		internal List<Transform> Children { get { return children; } }

		/// <summary>A child by name, or a path of names "a/b", active or not.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.gameObject.name == part && !c.destroyed);
				if (t == null) return null;
			}
			return t;
		}

		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
			set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}
		public Vector3 lossyScale { get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(Div(l.x, s.x), Div(l.y, s.y), Div(l.z, s.z));
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public void Translate(Vector3 d) { Translate(d, Space.Self); }
		public void Translate(Vector3 d, Space space) { position += space == Space.World ? d : TransformDirection(d); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
		public void Rotate(Vector3 euler, Space space)
		{
			Quaternion q = Quaternion.Euler(euler);
			if (space == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space space)
		{
			if (space == Space.Self) localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
			else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 target) { LookAt(target, Vector3.up); }
		public void LookAt(Vector3 target, Vector3 worldUp)
		{
			Vector3 d = target - position;
			if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d, worldUp);
		}
	}
}

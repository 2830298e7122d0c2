// Stand-in for the Unity engine: objects, components and scripts, with only the members that this
// game's scripts and its host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool awake;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		/// <summary>A new object, active, in the level being loaded.</summary>
		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		/// <summary>
		/// This stub calls nothing here; scripts wake at load or on a later SetActive(true). Unity,
		/// by contrast, calls Awake as soon as a script is added to an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>An object that was inactive at load gets Awake and Main when it is first activated.</summary>
		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			Engine.Say((value ? "shown " : "hidden ") + name);
			if (value && !awake && !Engine.loading) Awaken();
		}

		internal void Awaken()
		{
			awake = true;
			MonoBehaviour[] scripts = components.OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour b in scripts) Engine.Call(b, "Awake");
			foreach (MonoBehaviour b in scripts) Engine.Call(b, "Main");
			if (animation != null && animation.clip != null) animation.CrossFade(animation.clip.name);
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component[] GetComponents(Type type) { return components.Where(type.IsInstanceOfType).ToArray(); }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		/// <summary>Only active objects are found.</summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An undefined tag gives an empty array here, unlike Unity, which throws for it.
			return Engine.Objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component[] GetComponents(Type type) { return gameObject.GetComponents(type); }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>Scripts. The engine finds their Awake, Main, Start, Update, LateUpdate and OnMouseUp by name.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.Run(routine); }
		public void StartCoroutine_Auto(IEnumerator routine) { Engine.Run(routine); }
		/// <summary>Calls the named method time seconds from now, then every repeatRate seconds.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Repeat(this, methodName, time, repeatRate); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A transform's children move with it.</summary>
	public class Transform : Component
	{
		Vector3 place;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 forward = new Vector3(0, 0, 1);

		public Vector3 position
		{
			get { return place; }
			set
			{
				Vector3 moved = value - place;
				place = value;
				foreach (Transform child in children) child.position = child.position + moved;
			}
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		/// <summary>
		/// Only forward changes here, unlike Unity, where LookAt rotates the transform and carries
		/// its children round with it.
		/// </summary>
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 way = worldPosition - place;
			if (way.magnitude > 0) forward = way.normalized;
		}
	}
}

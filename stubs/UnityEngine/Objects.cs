// Stand-in for the Unity engine: objects, game objects and the components the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable 660, 661 // == compares as Unity's does; Equals stays by reference
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed, bGone = (object)b == null || b.destroyed;
			return aGone || bGone ? aGone && bGone : (object)a == (object)b;
		}
		public static bool operator !=(Object a, Object b) => !(a == b);

		// Clones the original's whole game object, each component copied, and returns the clone's
		// counterpart of the original.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
			foreach (Component part in source.components.Skip(1))
			{
				var copy = (Component)part.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = source.transform.localScale;
			return original is GameObject ? clone : clone.components[source.components.IndexOf((Component)original)];
		}

		/// <summary>
		/// Destruction takes effect at once here: the object leaves the scene and compares equal to
		/// null straight away. Unity instead delays Destroy until after the current Update loop.
		/// </summary>
		public static void Destroy(Object target)
		{
			if (target is GameObject gameObject)
			{
				Engine.objects.Remove(gameObject);
				foreach (Component part in gameObject.components) part.destroyed = true;
			}
			else ((Component)target).gameObject.components.Remove((Component)target);
			target.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform => (Transform)components[0];

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		// What a component's RequireComponent attributes name is added first, as Unity does.
		public Component AddComponent(Type type)
		{
			foreach (RequireComponentAttribute need in type.GetCustomAttributes(typeof(RequireComponentAttribute), true))
				if (!components.Any(need.type.IsInstanceOfType)) AddComponent(need.type);
			var part = (Component)Activator.CreateInstance(type);
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// A message that no behaviour handles is dropped silently here. Unity's default
		/// SendMessage logs an error when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (active)
				foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Call(methodName, value);
		}

		public static GameObject Find(string name) => Engine.objects.Find(found => found.active && found.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

		// Messages reach public and private methods alike; one that returns IEnumerator runs as a coroutine.
		internal void Call(string message, object value)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
			if (method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null) is IEnumerator routine)
				StartCoroutine(routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Moves along the object's own axes.
		public void Translate(Vector3 translation) => position = position + rotation * translation;

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
		Bounds? setBounds;
		// With no mesh here, the bounds centre on the object unless the host sets them.
		public Bounds bounds
		{
			get => setBounds ?? new Bounds { center = transform.position };
			set => setBounds = value;
		}
	}

	public class Collider2D : Behaviour { }
	public class Rigidbody2D : Component { }
	public class ParticleSystem : Component { }
	public class AudioClip : Object { }
	public class Material : Object
	{
		public Texture mainTexture;
	}
	public class Texture : Object { }

	// There is no speaker: each sound played is printed as a line.
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip?.name);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound: " + clip?.name);
	}
}

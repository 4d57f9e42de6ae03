// Stand-in for Unity: scene objects, their components and coroutines, as far as the scripts in src/
// call them. Engine (Engine.cs) is the host that loads them and runs their frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject
	{
		internal readonly string name;
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform;

		internal GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
		}

		internal Component AddComponent(Type type)
		{
			var part = (Component)Activator.CreateInstance(type);
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public Renderer renderer => components.OfType<Renderer>().FirstOrDefault();

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.name == name);

		/// <summary>Calls the method on every behaviour of this object, enabled or not.</summary>
		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				received |= behaviour.Call(methodName);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 forward { get; private set; } = new Vector3(0, 0, 1);
		public Vector3 up { get; private set; } = new Vector3(0, 1, 0);

		/// <summary>Turns forward to the point, keeping up as near the world's up as it can.</summary>
		public void LookAt(Vector3 worldPosition)
		{
			forward = (worldPosition + -position).Normalized();
			up = Vector3.Cross(forward, Vector3.Cross(new Vector3(0, 1, 0), forward).Normalized());
		}
	}

	public class Renderer : Component
	{
		public bool active = true;
	}

	public class Collider : Component
	{
	}

	public enum ForceMode { Acceleration }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		Vector3 acceleration;

		public void AddForce(Vector3 force, ForceMode mode) => acceleration += force;

		internal void Step(float dt)
		{
			velocity += (acceleration + (useGravity ? new Vector3(0, -9.81f, 0) : Vector3.zero)) * dt;
			acceleration = Vector3.zero;
			transform.position += velocity * dt;
		}
	}

	public struct RaycastHit
	{
	}

	public class Texture2D
	{
		/// <summary>Missing art: every placeholder is a blank square of this side.</summary>
		internal const int Side = 32;
		public readonly string name;
		public int width => Side;
		public int height => Side;
		internal Texture2D(string name) { this.name = name; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Component
	{
		bool on = true;
		bool onEnableCalled;
		internal bool started;

		/// <summary>After the scene's first frame, a change calls OnEnable or OnDisable at once.</summary>
		public bool enabled
		{
			get => on;
			set { on = value; if (Engine.live && Engine.scene.Contains(gameObject)) Sync(); }
		}

		internal void Sync()
		{
			if (on == onEnableCalled) return;
			onEnableCalled = on;
			Call(on ? "OnEnable" : "OnDisable");
		}

		/// <summary>Calls a message method by name, as Unity does; false when the script has none.</summary>
		internal bool Call(string message)
		{
			var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) return false;
			try { method.Invoke(this, null); }
			catch (TargetInvocationException e) { Engine.Report(e.InnerException); }
			return true;
		}

		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);

		public static void print(object message) => Debug.Log(message);
	}
}

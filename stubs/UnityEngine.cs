// Stand-in for the Unity engine: only what the ad scripts call, plus the engine's part that a host
// plays (class Engine: the platform, frames and the queue of the ads stand-in).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661 // as in the engine, == also tells whether an object was destroyed, or is a component made with new
	public class Object
	{
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject gameObject)
			{
				Engine.objects.Remove(gameObject);
				foreach (var component in gameObject.components)
					component.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var gameObject = target as GameObject ?? (target as MonoBehaviour)?.gameObject;
			if (gameObject != null)
				gameObject.kept = true;
		}

		static bool IsNull(Object obj) => ReferenceEquals(obj, null) || obj.destroyed || obj is MonoBehaviour { gameObject: null };
		public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
	}

	public class GameObject : Object
	{
		internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
		internal bool kept;

		public GameObject() => Engine.objects.Add(this);

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}
	}

	public class MonoBehaviour : Object
	{
		internal bool started;
		public GameObject gameObject { get; internal set; }

		public static void print(object message) => Debug.Log(message);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public enum RuntimePlatform { IPhonePlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform => Engine.platform;
	}

	/// <summary>The engine's part, which has no name in the engine: the host sets the platform and runs frames.</summary>
	public static class Engine
	{
		public static RuntimePlatform platform;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Action> queued = new List<Action>();

		/// <summary>Delivers on the next frame, as the ads stand-in does with a load's result.</summary>
		public static void Post(Action delivery) => queued.Add(delivery);

		/// <summary>Runs Start once on each live component not yet started, then what was queued before the frame.</summary>
		public static void RunFrame()
		{
			var due = queued.ToArray();
			queued.Clear();
			foreach (var gameObject in objects.ToArray())
				foreach (var component in gameObject.components.ToArray())
					if (!component.started && !component.destroyed)
					{
						component.started = true;
						Call(component, "Start");
					}
			foreach (var delivery in due)
				delivery();
		}

		/// <summary>Drops every object and queued delivery, as a new run of the game starts.</summary>
		public static void Reset()
		{
			objects.Clear();
			queued.Clear();
		}

		internal static void Call(MonoBehaviour component, string method) =>
			component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Destroys every GameObject that DontDestroyOnLoad does not keep; the host then builds the new scene.</summary>
		public static void LoadScene(string sceneName)
		{
			foreach (var gameObject in Engine.objects.ToArray())
				if (!gameObject.kept)
					Object.Destroy(gameObject);
		}
	}
}

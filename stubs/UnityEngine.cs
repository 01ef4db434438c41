// Stand-in for the Unity engine (UnityEngine), which can't be had here: only what the scripts, the
// example and the tests call. A "frame" is one call from the host (AddComponent, SetActive or
// SendMessage); a Destroy takes effect when it is over, as Unity destroys at the end of the frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine
{
	public class Object
	{
		static readonly List<GameObject> destroyed = new List<GameObject>();
		static int depth;

		public static void DontDestroyOnLoad(Object target)
		{
			// There is one scene and no scene load here, so everything is kept.
		}

		public static void Destroy(Object obj)
		{
			Frame(() => destroyed.Add((GameObject)obj));
		}

		internal static void Frame(Action action)
		{
			depth++;
			try {
				action();
			}
			finally {
				if (--depth == 0) {
					GameObject[] ended = destroyed.ToArray();
					destroyed.Clear();
					foreach (GameObject gameObject in ended)
						gameObject.Remove();
				}
			}
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class MonoBehaviour : Object
	{
		internal bool awoken;

		public GameObject gameObject { get; internal set; }

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class GameObject : Object
	{
		readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
		bool active = true;

		public GameObject(string name)
		{
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (active)
				Frame(() => Enable(component));
			return component;
		}

		public void SetActive(bool value)
		{
			if (value == active)
				return;
			active = value;
			Frame(() => {
				foreach (MonoBehaviour component in components.ToArray()) {
					if (value)
						Enable(component);
					else
						Call(component, "OnDisable");
				}
			});
		}

		public void SendMessage(string methodName)
		{
			Frame(() => {
				bool received = false;
				foreach (MonoBehaviour component in components.ToArray())
					received |= Call(component, methodName);
				if (!received)
					Debug.Log("SendMessage " + methodName + " has no receiver!");
			});
		}

		void Enable(MonoBehaviour component)
		{
			if (!component.awoken) {
				component.awoken = true;
				Call(component, "Awake");
			}
			Call(component, "OnEnable");
		}

		internal void Remove()
		{
			if (active)
				SetActive(false);
			components.Clear();
		}

		// Calls the component's method of that name, public or private, if it has one; an exception
		// it throws is logged, as Unity's console does, and the program goes on.
		static bool Call(MonoBehaviour component, string methodName)
		{
			MethodInfo method = component.GetType().GetMethod(methodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method == null)
				return false;
			try {
				method.Invoke(component, null);
			}
			catch (TargetInvocationException e) {
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}
	}
}

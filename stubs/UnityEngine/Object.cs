// Stands in for the Unity engine (UnityEngine.dll): scene objects, components and the frame. It draws nothing
// and simulates no physics; the example builds the scenes and calls Engine.Frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public virtual string name { get; set; }

	public static void Destroy(Object obj)
	{
		// Removal here happens at once and only for a game object; a component passed in is left
		// in place. Unity delays destruction to the end of the frame and also destroys a component
		// passed in.
		Engine.objects.Remove(obj as GameObject);
	}
}

public class GameObject : Object
{
	public string tag = "Untagged";
	public bool active = true;
	readonly List<Component> components = new List<Component>();

	public GameObject(string name)
	{
		this.name = name;
		Engine.objects.Add(this);
		AddComponent<Transform>();
	}

	public Transform transform => GetComponent<Transform>();
	public Renderer renderer => GetComponent<Renderer>();
	public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();
	public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

	public T GetComponentInChildren<T>() where T : Component =>
		GetComponent<T>() ?? transform.children.Select(t => t.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

	public void SetActiveRecursively(bool state)
	{
		active = state;
		foreach (Transform child in transform.children)
			child.gameObject.SetActiveRecursively(state);
	}

	public void SendMessage(string method, SendMessageOptions options) => SendMessage(method, null, options);

	/// <summary>Calls the method, public or not, on each script of this object.</summary>
	public void SendMessage(string method, object value, SendMessageOptions options)
	{
		// The options are ignored here, so a missing receiver is never reported; Unity logs an
		// error under RequireReceiver.
		foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
			Engine.Call(script, method, value);
	}

	public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
	/// <summary>
	/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
	/// </summary>
	public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
}

public class Component : Object
{
	public GameObject gameObject;
	public override string name { get => gameObject.name; set => gameObject.name = value; }
	public Transform transform => gameObject.transform;
	public Renderer renderer => gameObject.renderer;
	public Camera camera => GetComponent<Camera>();
	public AudioSource audio => GetComponent<AudioSource>();
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	public void SendMessage(string method, SendMessageOptions options) => gameObject.SendMessage(method, options);
}

public class Transform : Component
{
	/// <summary>
	/// This is a plain field, so a child's position does not follow its parent, unlike Unity's
	/// world position.
	/// </summary>
	public Vector3 position;
	public Vector3 eulerAngles;
	Transform parentTransform;
	internal readonly List<Transform> children = new List<Transform>();

	public Transform parent
	{
		get => parentTransform;
		set
		{
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
		}
	}

	public Transform root => parent == null ? this : parent.root;
}

public class Behaviour : Component
{
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
	internal bool started;

	public void Invoke(string method, float time) => Engine.invokes.Add((this, method, Engine.time + time));
	public void CancelInvoke(string method) => Engine.invokes.RemoveAll(i => i.script == this && i.method == method);
	public static void print(object message) => Debug.Log(message);
}

/// <summary>The engine's loop: the loaded scene, the game clock and one frame of 0.02 s.</summary>
public static class Engine
{
	public static readonly List<GameObject> objects = new List<GameObject>();
	internal static readonly List<(MonoBehaviour script, string method, float due)> invokes = new();
	internal static float time;
	internal static string pending;

	/// <summary>Empties the scene, has the example build the named one and starts its scripts.</summary>
	public static void Load(string scene)
	{
		objects.Clear();
		invokes.Clear();
		Application.loadedLevelName = scene;
		Application.build(scene);
		Each(null);
	}

	public static void Frame()
	{
		if (Time.timeScale > 0)
			Each("FixedUpdate");
		Each("Update");
		time += 0.02f * Time.timeScale;
		foreach (var invoke in invokes.ToList())
			if (invoke.due <= time + 0.001f && invokes.Remove(invoke))
				Call(invoke.script, invoke.method);
		Each("OnGUI");
		Input.EndFrame();
		if (pending != null)
		{
			string scene = pending;
			pending = null;
			Load(scene);
		}
	}

	/// <summary>Calls the method on each enabled script of each active object, starting a script first if it has not started.</summary>
	static void Each(string method)
	{
		foreach (GameObject o in objects.ToList())
			foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour>())
			{
				if (!o.activeInHierarchy || !script.enabled)
					continue;
				if (!script.started)
				{
					script.started = true;
					Call(script, "Start");
				}
				if (method != null)
					Call(script, method);
			}
	}

	/// <summary>An exception that the script throws is printed and the frame goes on.</summary>
	internal static void Call(object target, string method, object value = null)
	{
		MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		try
		{
			m?.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
		}
		catch (TargetInvocationException e)
		{
			Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
		}
	}
}

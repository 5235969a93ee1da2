// Stands in for the Unity engine (UnityEngine.dll): application, time, input, GUI, debug drawing and the math types.
// What would be drawn is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public static class Application
{
	public static bool isPlaying = true;
	public static string loadedLevelName;
	/// <summary>Stand-in only: the example's scene names, by build index, and the call that builds one.</summary>
	public static string[] levels;
	public static Action<string> build;
	/// <summary>Stand-in only: set by Quit; the example ends after that frame.</summary>
	public static bool quit;

	public static void LoadLevel(int index) => Engine.pending = levels[index];
	public static void LoadLevel(string name) => Engine.pending = name;

	public static void Quit()
	{
		Debug.Log("Quit");
		quit = true;
	}
}

public static class Time
{
	public static float timeScale = 1;
}

public static class Input
{
	public static Vector3 mousePosition;
	/// <summary>Stand-in only: the keys held in this frame.</summary>
	public static readonly HashSet<string> keys = new HashSet<string>();
	static bool held, down, up;

	/// <summary>
	/// Only button 0 is ever reported here; Unity also reports the right and middle buttons.
	/// </summary>
	public static bool GetMouseButton(int button) => button == 0 && held;
	public static bool GetMouseButtonDown(int button) => button == 0 && down;
	public static bool GetMouseButtonUp(int button) => button == 0 && up;
	public static bool GetKey(string name) => keys.Contains(name);

	/// <summary>Stand-in only: the left button goes down or up; Down and Up are true until the frame ends.</summary>
	public static void SetButton(bool pressed)
	{
		down = pressed && !held;
		up = !pressed && held;
		held = pressed;
	}

	internal static void EndFrame()
	{
		down = up = false;
		keys.Clear();
	}
}

public static class GUI
{
	/// <summary>
	/// Draws nothing, unlike Unity; it only reports a left-button release inside the rectangle,
	/// tested directly against Input.mousePosition, whereas Unity's GUI space has y growing
	/// downward from the top.
	/// </summary>
	public static bool Button(Rect position, string text) => Input.GetMouseButtonUp(0) && position.Contains(Input.mousePosition);
}

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
	public static void DrawLine(Vector3 start, Vector3 end, Color color) => Log($"DrawLine {start} {end} {color}");
}

public static class Gizmos
{
	public static Color color;
	public static void DrawWireSphere(Vector3 center, float radius) => Debug.Log($"DrawWireSphere {center} {radius} {color}");
}

public static class Mathf
{
	public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public struct Vector3
{
	public float x, y, z;

	public Vector3(float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 zero => new Vector3(0, 0, 0);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	/// <summary>
	/// Exact comparison here, unlike Unity, whose == also treats nearly equal vectors as equal.
	/// </summary>
	public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
	public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
	public override bool Equals(object other) => other is Vector3 v && this == v;
	public override int GetHashCode() => (x, y, z).GetHashCode();
	public override string ToString() => $"({x}, {y}, {z})";
}

public struct Color
{
	public float r, g, b, a;

	public Color(float r, float g, float b, float a = 1)
	{
		this.r = r;
		this.g = g;
		this.b = b;
		this.a = a;
	}

	public static Color magenta => new Color(1, 0, 1);
	public static Color green => new Color(0, 1, 0);
	public static Color cyan => new Color(0, 1, 1);
	public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
}

public struct Rect
{
	public float x, y, width, height;

	public Rect(float x, float y, float width, float height)
	{
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}

	public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
}

public struct Ray
{
	public Vector3 origin, direction;

	public Ray(Vector3 origin, Vector3 direction)
	{
		this.origin = origin;
		this.direction = direction;
	}
}

public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

public class ExecuteInEditMode : Attribute {}

// Stands in for the Unity engine (UnityEngine.dll): the components the scripts use. A collider is a box around its
// object's position, a ray from the screen goes along +z, and audio only prints.
using System;
using System.Linq;

namespace UnityEngine;

public class Camera : Behaviour
{
	public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault()?.GetComponent<Camera>();

	/// <summary>One world unit a pixel, from the camera's position.</summary>
	public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
}

public class Collider : Component
{
	public Vector3 size = new Vector3(1, 1, 1);
}

public class WheelCollider : Collider
{
	public float motorTorque;
	public float brakeTorque;
}

public struct RaycastHit
{
	public Collider collider;
}

public static class Physics
{
	/// <summary>The nearest collider of an active object that the ray meets within the distance.</summary>
	public static bool Raycast(Ray ray, out RaycastHit hit, float distance = float.PositiveInfinity)
	{
		hit = default;
		float nearest = distance;
		foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
			foreach (Collider collider in o.GetComponents<Collider>())
			{
				Vector3 p = collider.transform.position;
				float d = p.z - ray.origin.z;
				if (d >= 0 && d <= nearest && Math.Abs(p.x - ray.origin.x) <= collider.size.x / 2 && Math.Abs(p.y - ray.origin.y) <= collider.size.y / 2)
				{
					hit.collider = collider;
					nearest = d;
				}
			}
		return hit.collider != null;
	}
}

public class Renderer : Component
{
	public Material material = new Material();
}

public class Material
{
	public Texture mainTexture;
}

public class Texture : Object {}

public class Texture2D : Texture {}

public class TextMesh : Component {}

public class AudioClip : Object {}

public class AudioSource : Behaviour
{
	public AudioClip clip;

	public void Play() => Debug.Log("Play " + clip?.name);
}

public class AudioListener : Behaviour {}

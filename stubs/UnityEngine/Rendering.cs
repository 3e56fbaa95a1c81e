// Stand-in for the Unity engine's camera, lights, renderers, meshes, particles, animation and
// audio: components that hold their values; nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		// Casts from the camera through the screen point.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float t = MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			float x = (position.x / Screen.width * 2 - 1) * t * Screen.width / Screen.height;
			float y = (position.y / Screen.height * 2 - 1) * t;
			// The ray starts at the camera's position; Unity starts it on the near clip plane.
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
		}
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public static class RenderSettings
	{
		public static Color fogColor { get; set; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public static Texture2D whiteTexture { get; } = new Texture2D();
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		[NonSerialized] bool own;

		// Each renderer gets its own copy of the material the first time it is asked for.
		public Material material
		{
			get
			{
				if (!own) { shared = new Material { color = shared?.color ?? Color.white }; own = true; }
				return shared;
			}
			set { shared = value; own = true; }
		}
	}

	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];

		/// <summary>
		/// Only the vertices are merged, each moved by its matrix; Unity also merges triangles,
		/// normals and other mesh data.
		/// </summary>
		public void CombineMeshes(CombineInstance[] combine)
		{
			var all = new List<Vector3>();
			foreach (CombineInstance ci in combine)
				if (ci.mesh != null) foreach (Vector3 v in ci.mesh.vertices) all.Add(ci.transform.MultiplyPoint(v));
			vertices = all.ToArray();
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;
		public Matrix4x4 transform;
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
		public Mesh sharedMesh { get => mesh; set => mesh = value; }
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetFloat(string name, float value) => parameters[name] = value;
		// Host: a parameter's value.
		public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && (bool)v;
	}

	public class AudioClip : Object
	{
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		float vol = 1;
		public float volume { get => vol; set => vol = Mathf.Clamp(value, 0, 1); }
		/// <summary>
		/// isPlaying stays true after Play, even once a non-looping clip would end; in Unity it
		/// turns false when playback finishes.
		/// </summary>
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;

		// Plays the clip on a new "One shot audio" object that goes when the clip ends.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			var go = new GameObject("One shot audio");
			go.transform.position = position;
			var source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
			Object.Destroy(go, clip != null ? clip.length : 0);
		}
	}
}

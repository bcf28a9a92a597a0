/*
 * Stand-ins for Unity's built-in components and assets (not Unity itself). There is no renderer, audio or physics here:
 * each keeps its state (Play sets isPlaying, a material keeps its colours, a camera its rect), and art is blank.
 */
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material _material;

		public bool enabled { get; set; } = true;

		public Material material
		{
			get { return _material ?? (_material = new Material()); }
			set { _material = value; }
		}

		public Material sharedMaterial
		{
			get { return material; }
			set { material = value; }
		}
	}

	public class TrailRenderer : Renderer { }

	public class Collider : Component { }

	public class BoxCollider : Collider { }

	public class Rigidbody : Component { }

	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5;
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		// A camera at the origin looking along z, with the orthographic size as half the screen height in world units.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float unit = Screen.height / (2 * orthographicSize);
			return new Vector3(Screen.width / 2f + local.x * unit, Screen.height / 2f + local.y * unit, local.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public bool loop { get; set; }
		public float minDistance { get; set; } = 1;
		public float maxDistance { get; set; } = 500;
		public float dopplerLevel { get; set; } = 1;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioListener : Behaviour { }

	public class AudioClip : Object { }

	public class Texture : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public int renderQueue { get; set; } = 2000;

		public Color GetColor(string propertyName)
		{
			Color c;
			return colors.TryGetValue(propertyName, out c) ? c : new Color(1, 1, 1, 1);
		}

		public void SetColor(string propertyName, Color color)
		{
			colors[propertyName] = color;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public bool isStopped { get { return !isPlaying; } }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}

// Stand-in for the Unity engine (see Engine.cs): the built-in components. Sound, drawing and
// animation only keep their state, for the host and the tests to read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
		/// <summary>
		/// Always 0 in this stub, unlike Unity, where it gives the clip's length in seconds.
		/// </summary>
		public float length { get { return 0f; } }
	}

	public class Texture2D : Object
	{
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying, loop, mute, playOnAwake = true;
		public float volume = 1f, pitch = 1f;
		public readonly List<AudioClip> playedOnce = new List<AudioClip>();

		void Awake() { if (playOnAwake && clip != null) Play(); }
		public void Play() { isPlaying = true; }
		/// <summary>
		/// The delay is ignored here, while Unity starts playback only after that many seconds.
		/// </summary>
		public void PlayDelayed(float delay) { Play(); }
		/// <summary>
		/// Only records the clip: volumeScale is ignored and no sound plays, unlike Unity.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { playedOnce.Add(clip); }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Component
	{
		public string state = "";
		public float normalizedTime;
		public readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		public void Play(string stateName) { state = stateName; }
		public void SetInteger(string name, int value) { integers[name] = value; }
		public void ForceStateNormalizedTime(float time) { normalizedTime = time; }
	}

	public class Renderer : Component
	{
		public Bounds bounds;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class Collider2D : Component
	{
		public bool enabled = true;
	}

	public class CircleCollider2D : Collider2D { }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool fixedAngle;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Camera : Component
	{
		public float orthographicSize = 5f;
		public Color backgroundColor;

		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
		public static Camera mainCamera { get { return main; } }

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float aspect = (float)Screen.width / Screen.height;
			Vector3 p = transform.position;
			return new Vector3(p.x + (position.x - 0.5f) * 2 * orthographicSize * aspect, p.y + (position.y - 0.5f) * 2 * orthographicSize, p.z + position.z);
		}
	}
}

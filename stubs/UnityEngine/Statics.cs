// Stand-in for the Unity engine (see Engine.cs): application, time, input, saved preferences,
// resources, screen and GUI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum SystemLanguage { English, French, German, Italian, Spanish }
	public enum KeyCode { Escape, Space, LeftArrow, RightArrow }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum EventType { Layout, Repaint }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
	public enum FullScreenMovieScalingMode { None, AspectFit, AspectFill, Fill }

	public static class Application
	{
		public static string loadedLevelName = "";
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static int targetFrameRate;

		// Le chargement se fait à la fin de l'image ; un nom inconnu est signalé, rien n'est chargé.
		public static void LoadLevel(string name)
		{
			if (Engine.Scenes.ContainsKey(name)) Engine.nextScene = name;
			else Console.Error.WriteLine("Level '" + name + "' couldn't be loaded");
		}

		public static void Quit() { Engine.Quitting = true; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public struct Touch
	{
		public int fingerId;
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.Keys.Contains(key); }
		/// <summary>
		/// Only button 0 can ever read as pressed here, while Unity also reports the right and
		/// middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && Engine.MouseButton; }
		public static Touch[] touches { get { return Engine.Touches; } }
		public static int touchCount { get { return Engine.Touches.Length; } }
		public static Vector3 acceleration { get { return Engine.Acceleration; } }
	}

	// Les préférences vivent dans un fichier texte, une ligne « clé=valeur » chacune.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, int>();
					if (File.Exists(Engine.PrefsPath))
						foreach (string[] kv in File.ReadAllLines(Engine.PrefsPath).Select(l => l.Split('=')))
							prefs[kv[0]] = int.Parse(kv[1]);
				}
				return prefs;
			}
		}

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static int GetInt(string key) { return Prefs.TryGetValue(key, out int value) ? value : 0; }

		public static void SetInt(string key, int value)
		{
			Prefs[key] = value;
			// Rewrites the whole file on every call, while Unity writes preferences to disk only
			// on PlayerPrefs.Save or quit.
			File.WriteAllLines(Engine.PrefsPath, Prefs.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	// Les ressources sont les fichiers vides de Assets/Resources ; l'extension donne le type.
	// Un prefab est refait à chaque chargement, pour que l'hôte le garnisse dans la scène en cours.
	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!assets.TryGetValue(path, out Object asset))
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path);
				// Loaded clips and textures carry no data: a texture is 0 by 0 pixels, unlike
				// Unity, which gives the image's size.
				if (File.Exists(file + ".wav")) asset = new AudioClip(path);
				else if (File.Exists(file + ".png")) asset = new Texture2D(0, 0) { name = path };
				else if (File.Exists(file + ".prefab")) asset = Engine.Prefab(path);
				if (!(asset is GameObject)) assets[path] = asset;
			}
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public class Event
	{
		public static Event current;
		public EventType type;
	}

	public static class GUI
	{
		public static Color color;
		/// <summary>
		/// Draws nothing in this stub.
		/// </summary>
		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode) { }
	}

	public static class Handheld
	{
		/// <summary>
		/// Plays nothing and always returns true, while Unity shows the movie on handheld devices.
		/// </summary>
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode) { return true; }
	}

	public static class LayerMask
	{
		static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "GUI" };
		public static int NameToLayer(string layerName) { return Array.IndexOf(layers, layerName); }
	}
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Chaque test part d'un monde vide, des champs statiques du jeu comme au lancement et de son propre fichier PlayerPrefs.
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter Output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Engine.PrefsPath = Path.GetTempFileName();
		Engine.Reset();
		ClearStatics();
		UnityEngine.Random.seed = 1;
		Console.SetOut(Output);
	}

	static void ClearStatics()
	{
		foreach (FieldInfo f in typeof(GlobalCoreGame).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
		{
			if (f.IsLiteral || f.IsInitOnly) continue;
			if (f.GetValue(null) is Array a) Array.Clear(a);
			else f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		}
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(Engine.PrefsPath);
	}

	// Le jeu lancé depuis LoadGame : GlobalCoreGame est gardé, la progression chargée, le titre construit.
	protected static void Begin()
	{
		Host.Start("LoadGame");
		Engine.Frame();
	}

	// Le jeu relancé : ses champs statiques repartent de zéro, seul le fichier PlayerPrefs reste.
	protected static void Restart()
	{
		ClearStatics();
		Begin();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string c in commands) Host.Command(c);
	}

	// Charge la scène, puis une image pour que ses scripts démarrent.
	protected static void Scene(string name)
	{
		Do("scene " + name, "frames 1");
	}

	protected static GameObject Obj(string name) { return Engine.Objects.First(o => o.name == name); }
	protected static string Text(string name) { return Obj(name).GetComponent<EasyFontTextMesh>().Text; }
	protected static Animator Anim(string name) { return Obj(name).GetComponent<Animator>(); }
	protected static AudioSource Audio(string name) { return Obj(name).GetComponent<AudioSource>(); }
	protected static Vector3 Pos(string name) { return Obj(name).transform.position; }
	protected static string Level { get { return Application.loadedLevelName; } }

	protected static object Field(Component c, string name)
	{
		return c.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(c);
	}
}

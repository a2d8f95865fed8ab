// A plain stand-in for the Unity engine, with what the game calls. Engine holds and plays the scene.
using System.Reflection;
using System.Text.Json;

namespace UnityEngine;

public static class Engine
{
	public static List<GameObject> scene = new();
	static HashSet<Component> started = new();

	// Start once on each new script, then Update on all
	public static void Frame (float deltaTime)
	{
		Time.timeSinceLevelLoad += deltaTime;
		Component[] scripts = Component.FindObjectsOfType(typeof(MonoBehaviour));
		Array.ForEach(scripts.Where(started.Add).ToArray(), script => Call(script, "Start"));
		Array.ForEach(scripts, script => Call(script, "Update"));
	}

	internal static void Call (object target, string methodName) =>
		target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
}

public class GameObject
{
	public Transform transform = new();
	internal List<Component> components = new();

	public GameObject () => Engine.scene.Add(this);

	public GUIText guiText => GetComponent<GUIText>();

	public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

	public void AddComponent (Type type)
	{
		Component component = (Component)Activator.CreateInstance(type);
		component.gameObject = this;
		components.Add(component);
	}

	public void SendMessage (string methodName, SendMessageOptions options) => components.ForEach(component => Engine.Call(component, methodName));
}

public enum SendMessageOptions { DontRequireReceiver }

public class Component
{
	public GameObject gameObject;
	public GUIText guiText => gameObject.guiText;

	/// <summary>
	/// The object leaves the scene at once, while Unity destroys it only after the current Update
	/// loop; scripts already gathered by Engine.Frame still run for the rest of this frame.
	/// </summary>
	public static void Destroy (GameObject obj) => Engine.scene.Remove(obj);

	public static Component[] FindObjectsOfType (Type type) => Engine.scene.SelectMany(obj => obj.components).Where(type.IsInstanceOfType).ToArray();
}

public class MonoBehaviour : Component { }

public class GUIText : Component
{
	public string text;
	public Color color;

	// Covers the unit square around its object, a screen pixel a world unit
	public bool HitTest (Vector3 screen)
	{
		Vector3 at = gameObject.transform.position;
		return Math.Abs(screen.x - at.x) <= 0.5f && Math.Abs(screen.y - at.y) <= 0.5f;
	}
}

public class Transform { public Vector3 position; }

public record struct Vector3 (float x, float y, float z);

public record struct Color (float r, float g, float b, float a) { public static Color white = new(1, 1, 1, 1); }

public static class Mathf { public static int Min (int a, int b) => Math.Min(a, b); }

/// <summary>
/// Unlike Unity, where this value is read-only and reset by loading a level, here it is a plain
/// field that only Engine.Frame advances, so a new level must set it back to zero by hand.
/// </summary>
public static class Time { public static float timeSinceLevelLoad; }

public static class Input { public static Touch[] touches = []; }

public record struct Touch (Vector3 position, TouchPhase phase);

public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

// Kept in the working folder, so that a best time outlives the run
public static class PlayerPrefs
{
	static Dictionary<string, int> prefs = File.Exists("PlayerPrefs.json") ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText("PlayerPrefs.json")) : new();

	public static bool HasKey (string key) => prefs.ContainsKey(key);
	public static int GetInt (string key) => prefs.GetValueOrDefault(key);
	public static void SetInt (string key, int value) => prefs[key] = value;
	public static void DeleteAll () => prefs.Clear();
	public static void Save () => File.WriteAllText("PlayerPrefs.json", JsonSerializer.Serialize(prefs));
}

// Hands its calls on to the active platform, whose local user it is
public static class Social
{
	public static ISocialPlatform Active;
	public static ISocialPlatform localUser => Active;
	public static void ReportScore (long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
}

public interface ISocialPlatform
{
	void Authenticate (Action<bool> callback);
	void ReportScore (long score, string board, Action<bool> callback);
}

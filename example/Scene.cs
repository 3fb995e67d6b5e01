using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part of Unity: a scene built from named scripts, their messages, its frames and what it
/// shows.
/// </summary>
public class Scene
{
	/// <summary>
	/// The engine types of the fields that a scene fills in.
	/// </summary>
	static readonly Type[] art = { typeof(GUITexture), typeof(GUIText), typeof(Texture2D), typeof(AudioClip) };
	/// <summary>
	/// One fixed frame step.
	/// </summary>
	const double frame = 1.0 / 60;
	public readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	/// <summary>
	/// Unloads the scene before and loads one with these scripts: r on "Main Camera", Datasc on
	/// "DataTracker", runner on "Runner", every other on an object of its own name; each field of art gets
	/// a blank placeholder named after it. Then Main on every script, then Start.
	/// </summary>
	public Scene(params string[] names)
	{
		Engine.Unload();
		GameObject camera = new GameObject("Main Camera");
		foreach (string name in names)
		{
			Type type = typeof(Datasc).Assembly.GetType(name) ?? throw new ArgumentException($"No script named {name}");
			GameObject holder = name == "r" ? camera : new GameObject(name == "Datasc" ? "DataTracker" : name == "runner" ? "Runner" : name);
			MonoBehaviour script = (MonoBehaviour)holder.AddComponent(type);
			foreach (FieldInfo field in type.GetFields().Where(f => art.Contains(f.FieldType)))
			{
				UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				placeholder.name = field.Name;
				field.SetValue(script, placeholder);
			}
			scripts.Add(script);
		}
		foreach (MonoBehaviour script in scripts)
		{
			Call(script, "Main");
		}
		foreach (MonoBehaviour script in scripts)
		{
			Call(script, "Start");
		}
	}

	/// <summary>
	/// A LoadLevel or a Quit unloads the scene: no frame plays after it.
	/// </summary>
	public bool Unloaded
	{
		get { return Application.levelAsked != null || Application.quitAsked; }
	}

	/// <summary>
	/// The scene's script of that name, or null.
	/// </summary>
	public MonoBehaviour Script(string name)
	{
		return scripts.Find(s => s.GetType().Name == name);
	}

	/// <summary>
	/// Sends the message to the script of that name, as SendMessage does: OnMouseDown is a click.
	/// </summary>
	public void Send(string name, string message)
	{
		MonoBehaviour script = Script(name);
		if (script == null || !Call(script, message))
		{
			Console.WriteLine($"{name} has no message {message}");
		}
	}

	/// <summary>
	/// Calls the script's public method of that name, if it has one; an IEnumerator it returns runs as a
	/// coroutine.
	/// </summary>
	static bool Call(MonoBehaviour script, string message)
	{
		MethodInfo method = script.GetType().GetMethod(message, Type.EmptyTypes);
		if (method == null)
		{
			return false;
		}
		if (method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator routine)
		{
			script.StartCoroutine(routine);
		}
		return true;
	}

	/// <summary>
	/// Plays frames for that many seconds, each calling Update on every script in scene order, then the
	/// coroutines that are due.
	/// </summary>
	public void Wait(double seconds)
	{
		for (int played = 0; played < Math.Round(seconds / frame) && !Unloaded; played++)
		{
			Engine.Frame(frame, () =>
			{
				foreach (MonoBehaviour script in scripts)
				{
					Call(script, "Update");
				}
			});
		}
	}

	/// <summary>
	/// Prints each GUIText's text and each GUITexture's texture, by script and field, and each renderer's
	/// colour.
	/// </summary>
	public void Show()
	{
		foreach (MonoBehaviour script in scripts)
		{
			string name = script.GetType().Name;
			foreach (FieldInfo field in script.GetType().GetFields())
			{
				object shown = field.GetValue(script);
				if (shown is GUIText text)
				{
					Console.WriteLine($"{name}.{field.Name}: {text.text}");
				}
				if (shown is GUITexture image)
				{
					Console.WriteLine($"{name}.{field.Name}: {image.texture?.name}");
				}
			}
			if (script.gameObject.renderer != null)
			{
				Console.WriteLine($"{name} colour: {script.gameObject.renderer.material.color}");
			}
		}
	}
}

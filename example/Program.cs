// Starts the game as the Unity player would: loads the first scene, then reads the player's typed
// commands, one a line, until the input ends.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Program
{
	/// <summary>
	/// Scenes must be registered before the first load, since LoadScene looks the builder up by
	/// name; the loop reads until ReadLine gives null at the end of input.
	/// </summary>
	public static void Main()
	{
		Scenes.Register();
		Engine.LoadScene("Splash");
		Console.WriteLine("Commands: press NAME, scroll AXIS VALUE, wait SECONDS, show");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Command(line);
			}
			catch (TargetInvocationException e)
			{
				// Scripts are reached by reflection, so their exceptions arrive wrapped in
				// TargetInvocationException; printing the inner one keeps the session going, while
				// any other exception ends Main.
				Console.WriteLine(e.InnerException);
			}
		}
	}

	public static void Command(string line)
	{
		// Empty entries are dropped, so "press  PlayBtn" with two spaces still gives two words.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float value = 0;
		// The last word is parsed with the invariant culture, so "scroll Horizontal 0.75" gives
		// 0.75 on every machine; with one word or a non-number, number is false and value stays 0.
		bool number = words.Length > 1 && float.TryParse(words[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		// A blank line has no words and prints nothing; "wait 2" becomes Engine.Run(2), which is
		// 120 frames.
		if (words.Length == 2 && words[0] == "press") Press(words[1]);
		else if (words.Length == 3 && words[0] == "scroll" && number) Scroll(words[1], value);
		else if (words.Length == 2 && words[0] == "wait" && number) Engine.Run(value);
		else if (line.Trim() == "show") Show();
		else if (words.Length > 0) Console.WriteLine("Can't read \"" + line + "\": try press NAME, scroll AXIS VALUE, wait SECONDS or show");
	}

	/// <summary>A button's On Click: calls the public method of that name on an active script.</summary>
	static void Press(string name)
	{
		// Takes the first match in Objects order, then in component order; DeclaredOnly skips
		// inherited methods, so MonoBehaviour's own CancelInvoke cannot be pressed.
		var click = Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>())
			.Select(s => (script: s, method: s.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes)))
			.FirstOrDefault(c => c.method != null);
		if (click.method == null) Console.WriteLine("No button " + name + " in " + Engine.SceneName);
		else click.method.Invoke(click.script, null);
		// A frame runs even when nothing matched, and a scene load that the button queued happens
		// at that frame's end, so the new scene is current once Press returns.
		Engine.Frame();
	}

	/// <summary>Drags the on-screen scrollbar of that axis to value, from 0 to 1.</summary>
	static void Scroll(string axis, float value)
	{
		// The value is clamped before it reaches the scrollbar: 1.5 becomes 1 and -2 becomes 0.
		var bar = Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<InputAxisScrollbar>()).FirstOrDefault(b => b.axis == axis);
		if (bar == null) Console.WriteLine("No scrollbar for " + axis + " in " + Engine.SceneName);
		else bar.HandleInput(Math.Clamp(value, 0, 1));
		Engine.Frame();
	}

	static void Show()
	{
		Console.WriteLine("Scene " + SceneManager.GetActiveScene().name);
		foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy))
		{
			var t = g.transform;
			string line = $"  {g.name} position {t.position} scale {t.localScale} rotation {t.rotation}";
			foreach (var c in g.GetComponents<Component>())
				line += c switch
				{
					Text text => $" text \"{text.text}\"",
					RawImage image => " image " + image.texture?.name,
					Animation animation => " animation " + animation.clip,
					ParticleSystem particles => particles.isPlaying ? " particles playing" : " particles stopped",
					AudioSource sound => sound.isPlaying ? " sound playing" : " sound stopped",
					_ => ""
				};
			Console.WriteLine(line);
		}
		// Prefs print in key order, because Engine keeps them in a SortedDictionary.
		Console.WriteLine("PlayerPrefs " + string.Join(", ", Engine.Prefs.Select(p => p.Key + " " + p.Value)));
		Console.WriteLine($"AudioListener.volume {AudioListener.volume}, Time.timeScale {Time.timeScale}");
	}
}

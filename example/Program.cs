// The start: does the engine's part for the game's scripts. Loads Mainmenu, then reads commands from
// standard input, one a line, until it ends or the game quits (README lists them).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Scenes.Register has to run before the first Load, which looks the name up in the scene
	/// table; the loop stops at the end of input or once a script has set Engine.quit through
	/// Application.Quit.
	/// </summary>
	public static void Main()
	{
		Scenes.Register();
		Engine.Load("Mainmenu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Commands.Run(line);
		}
	}
}

public static class Commands
{
	public static void Run(string line)
	{
		// Splitting drops empty entries and rest is rejoined with single spaces, so runs of spaces
		// between words collapse; a line that is blank or starts with # does nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return;
		}
		string rest = string.Join(" ", words.Skip(1));
		try
		{
			switch (words[0])
			{
				case "load":
					Engine.Load(rest);
					break;
				case "wait":
					// Seconds become whole frames of unscaled length: wait 0.5 gives 0.5 / (1/60)
					// = 30 steps, wait 0.01 rounds 0.6 up to one, and zero or a negative number
					// gives none.
					for (int i = (int)Math.Round(Number(rest) / Engine.frameLength); i > 0 && !Engine.quit; i--)
					{
						Engine.Step();
					}
					break;
				case "click":
					GameObject clicked = Named(rest);
					// All three mouse messages arrive in one frame, before that frame's updates;
					// an object that is hidden gets none of them, as Engine.Send returns at once
					// for it.
					Engine.Step(() =>
					{
						Engine.Send(clicked, "OnMouseEnter", null);
						Engine.Send(clicked, "OnMouseUp", null);
						Engine.Send(clicked, "OnMouseExit", null);
					});
					break;
				case "touch":
					// The touch lands at the centre of the object's inset, for an inset of (200,
					// 100, 40, 40) at (220, 120), and lasts one frame, as Step clears the touches.
					TouchPhase phase = words[1] == "began" ? TouchPhase.Began : words[1] == "ended" ? TouchPhase.Ended : throw new FormatException();
					string touched = string.Join(" ", words.Skip(2));
					Rect inset = Named(touched).GetComponent<GUITexture>()?.pixelInset ?? throw new KeyNotFoundException(touched + " has no GUITexture");
					Input.touches = new[] { new Touch { phase = phase, position = new Vector2(inset.x + inset.width / 2, inset.y + inset.height / 2) } };
					Engine.Step();
					break;
				case "tap":
					Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
					Input.mouseButtonDown = true;
					Engine.Step();
					break;
				case "key":
					Input.keyDown = Enum.Parse<KeyCode>(rest, true);
					Engine.Step();
					break;
				case "collide":
				case "trigger":
					GameObject a = Named(words[1]), b = Named(words[2]);
					Engine.Step(() =>
					{
						if (words[0] == "collide")
						{
							Engine.Send(a, "OnCollisionEnter", new Collision { gameObject = b });
							Engine.Send(b, "OnCollisionEnter", new Collision { gameObject = a });
						}
						else
						{
							Engine.Send(a, "OnTriggerEnter", b.GetComponent<Collider>());
							Engine.Send(b, "OnTriggerEnter", a.GetComponent<Collider>());
						}
					});
					break;
				case "pref":
					PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
					break;
				case "platform":
					Application.platform = Enum.Parse<RuntimePlatform>(rest, true);
					break;
				case "show":
					Show();
					break;
				default:
					throw new FormatException();
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is KeyNotFoundException)
		{
			Engine.Print("can't do: " + line + " (" + (e is KeyNotFoundException ? e.Message : "see README for the commands") + ")");
		}
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>The scene's object of that name, shown or hidden.</summary>
	static GameObject Named(string name)
	{
		// The first match in creation order wins when names repeat.
		return Engine.objects.Find(o => o.name == name) ?? throw new KeyNotFoundException("no object " + name);
	}

	static void Show()
	{
		Engine.Print("scene " + Engine.scene + ", time scale " + Time.timeScale + ", gravity " + Physics.gravity + ", ball skin " + Scenes.football_material.mainTexture);
		Engine.Print("prefs: " + string.Join(", ", PlayerPrefs.values.Select(p => p.Key + "=" + p.Value)));
		foreach (GameObject o in Engine.objects.Where(o => o.active))
		{
			GUIText text = o.GetComponent<GUIText>();
			GUITexture picture = o.GetComponent<GUITexture>();
			// A label shows its text and otherwise a picture its texture's name, since the stub's
			// ToString gives an object's name.
			string shows = text != null ? " \"" + text.text + "\"" : picture != null ? " [" + picture.texture + "]" : "";
			Engine.Print("  " + o.name + shows + " at " + o.transform.position + ", turned " + o.transform.rotation.eulerAngles);
		}
	}
}

// The start: does the Unity player's part for the game's scripts. It builds the Menu scene, then reads
// one command a line from standard input (see README.md) and turns it into keys, mouse, contacts and frames.
using System;
using System.Linq;
using UnityEngine;

public static class Commands {

	/// <summary>
	/// Lines are read until standard input ends. An exception from one command only prints a
	/// message. Exceptions thrown inside methods that Engine.Call invokes through reflection arrive
	/// wrapped, so the inner exception's message is shown when there is one.
	/// </summary>
	public static void Main() {
		Scenes.Load("Menu");
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Run(line);
			}
			catch (Exception e) {
				Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
			}
		}
	}

	/// <summary>
	/// Finds the first object in Engine.objects with exactly this name, so of two objects with the
	/// same name the earlier one wins. If no object has the name, the ArgumentException ends the
	/// command and Main prints it.
	/// </summary>
	public static GameObject Find(string name) {
		return Engine.objects.Find(o => o.name == name) ?? throw new ArgumentException("no object " + name);
	}

	public static void Run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		// An empty line returns before this line. Otherwise scripts added since the last frame,
		// such as a freshly loaded scene, get Start before the command sends them anything.
		Engine.Starts();
		switch (words[0]) {
			case "hold":
				KeyCode key = Enum.Parse<KeyCode>(words[1]);
				Input.held.Add(key);
				// Engine.Frame clears pressed at the end of the next frame, so a hold counts as
				// pressed for one frame but stays held until release.
				Input.pressed.Add(key);
				break;
			case "release":
				Input.held.Remove(Enum.Parse<KeyCode>(words[1]));
				break;
			case "hover":
				Find(words[1]).SendMessage("OnMouseEnter");
				break;
			case "unhover":
				Find(words[1]).SendMessage("OnMouseExit");
				break;
			case "click":
				// The mouse counts as down only while OnMouseOver runs.
				Input.mouseDown = true;
				Find(words[1]).SendMessage("OnMouseOver");
				Input.mouseDown = false;
				break;
			case "enter":
			case "stay":
			case "exit":
				// The verb is capitalised to give the message suffix, so "enter" sends
				// OnTriggerEnter or OnCollisionEnter.
				Contact(char.ToUpper(words[0][0]) + words[0].Substring(1), Find(words[1]), Find(words[2]));
				break;
			case "send":
				Find(words[1]).SendMessage(words[2]);
				break;
			case "frames":
				// "frames 3" runs three frames, and zero or a negative count runs none.
				for (int i = 0; i < int.Parse(words[1]); i++) {
					Engine.Frame();
				}
				break;
			case "show":
				Console.WriteLine(Show(Find(words[1])));
				break;
			default:
				Console.WriteLine("Unknown command: " + line);
				break;
		}
	}

	static void Contact(string phase, GameObject a, GameObject b) {
		// Every collider of a is paired with every collider of b, so an object with two boxes gets
		// two messages per contact. The lists are copied so handlers can change components.
		foreach (Collider ca in a.components.OfType<Collider>().ToList()) {
			foreach (Collider cb in b.components.OfType<Collider>().ToList()) {
				// This is checked per pair, so a handler that deactivates either object stops the
				// remaining pairs.
				if (!a.activeSelf || !b.activeSelf) {
					return;
				}
				if (ca.isTrigger || cb.isTrigger) {
					a.SendMessage("OnTrigger" + phase, cb);
					b.SendMessage("OnTrigger" + phase, ca);
				}
				else {
					a.SendMessage("OnCollision" + phase, new Collision { gameObject = b });
					b.SendMessage("OnCollision" + phase, new Collision { gameObject = a });
				}
			}
		}
	}

	public static string Show(GameObject o) {
		// Each part is added to one line. Newlines in texts are escaped to keep it a single line,
		// and components that match no arm add nothing.
		string shown = $"{o.name} active={o.activeSelf} tag={o.tag} position={o.transform.position} rotation={o.transform.rotation}";
		foreach (Component c in o.components) {
			shown += c switch {
				GUIText t => $" text=\"{t.text.Replace("\n", "\\n")}\"",
				UnityEngine.UI.Text t => $" text=\"{t.text.Replace("\n", "\\n")}\"",
				Renderer r => $" material={r.sharedMaterial}",
				Halo h => " halo=" + (h.enabled ? "on" : "off"),
				Animation a => " animation=" + a.playing,
				AudioSource a => $" sound={a.lastPlayed} volume={a.volume} last={a.lastVolume:F2}",
				Rigidbody r => " velocity=" + r.velocity,
				Collider col => " trigger=" + col.isTrigger,
				_ => ""
			};
		}
		return shown;
	}
}

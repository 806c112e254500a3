using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh run of the game for each test: the scripts' static fields as at start, no key held,
// the scene built by the example's builder, and what the game prints kept for the test to read.
public class Play {

	/// <summary>
	/// Taken once, when Play is first used and before any test has changed them. Covers every
	/// static field of the game's assembly, public or not.
	/// </summary>
	static Dictionary<FieldInfo, object> atStart = typeof(DoltMove).Assembly.GetTypes()
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.ToDictionary(field => field, field => field.GetValue(null));

	StringWriter output = new StringWriter();

	public Play(string scene) {
		// Only field values are put back. An object a field refers to keeps any changes made
		// inside it.
		foreach (KeyValuePair<FieldInfo, object> field in atStart) {
			field.Key.SetValue(null, field.Value);
		}
		Input.held.Clear();
		Engine.loading = null;
		Console.SetOut(output);
		Scenes.Load(scene);
		Engine.Starts();
	}

	public string Run(params string[] lines) {
		// Cleared so that each Run returns only what its own lines printed.
		output.GetStringBuilder().Clear();
		foreach (string line in lines) {
			Commands.Run(line);
		}
		return output.ToString();
	}

	public static GameObject Find(string name) => Commands.Find(name);

	public static string At(string name) => Find(name).transform.position.ToString();

	public static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();
}

using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh run of the game for each test: the scripts' static fields as at start, no key held,
// the scene built by the example's builder, and what the game prints kept for the test to read.
public class Play {

	StringWriter output = new StringWriter();

	public Play(string scene) {
		foreach (Type type in typeof(DoltMove).Assembly.GetTypes()) {
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
			type.TypeInitializer?.Invoke(null, null);
		}
		Input.held.Clear();
		Console.SetOut(output);
		Scenes.Load(scene);
	}

	public string Run(params string[] lines) {
		output.GetStringBuilder().Clear();
		foreach (string line in lines) {
			Commands.Run(line);
		}
		return output.ToString();
	}

	public static GameObject Find(string name) => Commands.Find(name);

	public static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();
}

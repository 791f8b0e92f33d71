// Starts the example's build list afresh for each test, as a new run of the example would, and
// keeps what the run prints.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	/// <summary>The scripts' static fields as a new process has them.</summary>
	static readonly Dictionary<FieldInfo, object> statics = typeof(mainGameLoop).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly && !f.DeclaringType.ContainsGenericParameters)
		.ToDictionary(f => f, f => f.GetValue(null));

	static StringWriter output = new StringWriter();

	/// <summary>Starts at build index 0, then loads the level given, as `load NAME` does.</summary>
	public static void Start(string level = null)
	{
		foreach (var pair in statics) pair.Key.SetValue(null, pair.Value);
		Host.Reset();
		Scenes.Register();
		output = new StringWriter();
		Console.SetOut(output);
		Host.Load(0);
		if (level != null) Host.Load(level);
	}

	public static string[] Lines => output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
	public static int Count(string line) => Lines.Count(l => l == line);
	public static GameObject Find(string name) => GameObject.Find(name);
	public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	public static bool Shows(string name) => Find(name) != null;
	public static void Press(string name) => Assert.True(Host.Press(name), "no button " + name);
	public static GUIControl[] Drawn(string kind) => Host.Controls.Where(c => c.kind == kind).ToArray();
	public static GUIControl Control(string name) => Host.Controls.FirstOrDefault(c => c.style == name || c.text == name);

	/// <summary>The live copies (Instantiate) whose names begin so, such as the cars shown.</summary>
	public static string[] Copies(string prefix) =>
		Host.Objects().Select(l => l.Split(' ')[0]).Where(n => n.StartsWith(prefix) && n.EndsWith("(Clone)")).ToArray();

	public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

	/// <summary>How squarely a transform's forward points at a position: 1 when straight at it.</summary>
	public static float Facing(Transform t, Vector3 target)
	{
		Vector3 f = t.rotation * Vector3.forward, d = (target - t.position).normalized;
		return f.x * d.x + f.y * d.y + f.z * d.z;
	}
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: tests run one at a time, each from Host.Start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays scenes through the example's host and reads what it printed.</summary>
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected SceneTest() { Console.SetOut(output); }

	public void Dispose() { Console.SetOut(console); }

	protected string Printed { get { return output.ToString(); } }
	protected static string Level { get { return Application.loadedLevelName; } }

	protected static GameObject Find(string name) { return Host.Find(name); }
	protected static bool Shown(string name) { return Find(name).activeInHierarchy; }
	protected static Vector3 Position(string name) { return Find(name).transform.position; }
	protected static string Text(string name) { return Find(name).GetComponent<TextMesh>().text; }
	protected static float Alpha(string name) { return Find(name).GetComponent<Renderer>().material.color.a; }
}

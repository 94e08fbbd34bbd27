// Runs the player as a user would, in a fresh persistent folder, and gives back what it printed.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Run : IDisposable
{
	protected readonly string persistent = Path.Combine(Path.GetTempPath(), "player-test-" + Guid.NewGuid().ToString("N"));
	private readonly StringWriter output = new StringWriter();
	private readonly TextWriter console = Console.Out;

	protected Run()
	{
		Console.SetOut(output);
		Player.Start(persistent);
	}

	/// <summary>
	/// Runs the commands and returns what was printed since the last call.
	/// </summary>
	protected string Do(params string[] commands)
	{
		foreach (string command in commands)
			Player.Run(command);
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	/// <summary>
	/// A new run of the player on the same saved data.
	/// </summary>
	protected void Restart()
	{
		Player.Start(persistent);
	}

	protected static T Find<T>() where T : Component
	{
		foreach (GameObject go in Host.scene)
			if (go.GetComponent<T>() != null)
				return go.GetComponent<T>();
		return null;
	}

	public void Dispose()
	{
		Host.Reset();
		Console.SetOut(console);
		Directory.Delete(persistent, true);
	}
}

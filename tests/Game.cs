using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the game through the example host, from scene 0, as the player does.
static class Game
{
	public static readonly string[] Park = { "axis Vertical 1", "wait 4", "axis Vertical 0", "wait 2" };

	public static string Play (Action prepare, params string[] commands)
	{
		StringWriter output = new StringWriter ();
		Host.Run (output, prepare, commands);
		Assert.DoesNotContain ("exception", output.ToString ());
		return output.ToString ();
	}

	// From the main menu through both selections into a level, until its clock and tractor have started.
	public static string Level (int level, Action prepare, params string[] commands)
	{
		return Play (prepare, new[] { "click play", "click Select", "click Level" + level, "wait 4.5" }.Concat (commands).ToArray ());
	}

	public static Action Saved (string key, int value)
	{
		return () => PlayerPrefs.SetInt (key, value);
	}
}

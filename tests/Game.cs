using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through the host, each launch with static state as a new process has it.</summary>
static class Game
{
	static StringWriter output;
	static Dictionary<FieldInfo, object> initial;

	public static string Said { get { return output.ToString(); } }

	public static void Launch(Version version = Version.Google, bool newPlayer = true)
	{
		// The first values of every static field, taken before the game first runs; a list is emptied.
		initial ??= new[] { typeof(Ball), typeof(GameObject) }.SelectMany(a => a.Assembly.GetTypes()).Where(t => !t.Name.Contains('<'))
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral)
			.ToDictionary(f => f, f => f.GetValue(null));
		foreach (KeyValuePair<FieldInfo, object> f in initial)
		{
			(f.Value as IList)?.Clear();
			f.Key.SetValue(null, f.Value);
		}
		if (newPlayer)
		{
			PlayerPrefs.DeleteAll();
		}
		Console.SetOut(output = new StringWriter());
		Host.Launch(version);
	}

	public static void Run(params string[] commands)
	{
		foreach (string c in commands)
		{
			Host.Run(c);
		}
	}

	public static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	/// <summary>Agrees, opens the level and waits for the ball to settle at the start.</summary>
	public static void Play(int level)
	{
		PlayerPrefs.SetInt("Level" + level + "Unlock", 1);
		Run("click BtnStartEULA", "click BtnStart", "click Level" + level, "frames 200");
	}

	public static void Shot() { Run("press BtnHitBall", "frames 25", "release BtnHitBall", "frames 400"); }
}

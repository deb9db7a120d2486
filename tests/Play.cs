using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Drives the start (the host) with typed commands, as a player does, and reads what it prints.
public static class Play
{
	static Dictionary<FieldInfo, object> first;

	// A fresh run: every static back to its first value (as a new process has it; a collection
	// empty again), then the menu.
	public static string Start(params string[] commands)
	{
		if (first == null)
			first = new[] { typeof(Fire), typeof(GameObject), typeof(AdmobVNTIS), typeof(Host) }.SelectMany(t => t.Assembly.GetTypes())
				.Where(t => !t.IsGenericTypeDefinition).SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		foreach (KeyValuePair<FieldInfo, object> field in first)
			field.Key.SetValue(null, field.Value is ICollection ? Activator.CreateInstance(field.Key.FieldType) : field.Value);
		return Read(() => Host.Run(new StringReader(string.Join("\n", commands))));
	}

	// More commands in the same run.
	public static string Then(params string[] commands)
	{
		return Read(() => Array.ForEach(commands, Host.Do));
	}

	static string Read(Action run)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		run();
		return output.ToString();
	}

	// A level started, with its first frame run.
	public static string Level(string level)
	{
		return Start("send Menu Missions", "frames 1", "send Missions " + level, "frames 1");
	}

	// Turns the player to the enemy and fires, reloading first: n shots, a frame after each.
	public static string Shoot(string enemy, int shots = 1)
	{
		string output = "";
		for (int i = 0; i < shots; i++)
			output += Then("send FPSController Onreload", "aim FPSController \"" + enemy + "\"", "send FPSController onclick", "frames 1");
		return output;
	}

	// Puts the player the given distance from the object, on the line from the start to it.
	public static void Near(string name, float distance)
	{
		Vector3 at = Host.Named(name).transform.position;
		float scale = 1 - distance / Vector3.Distance(at, new Vector3(0, 0, 0));
		Then("move FPSController " + at.x * scale + " 0 " + at.z * scale);
	}

	public static GameObject Object(string name)
	{
		return Host.Named(name);
	}

	public static bool Shown(string name)
	{
		return Host.Named(name) != null && Host.Named(name).activeSelf;
	}

	public static float Bar(string name)
	{
		return Host.Named(name).GetComponent<Slider>().value;
	}

	public static int Count(string output, string line)
	{
		return output.Split('\n').Count(l => l.Trim() == line);
	}
}

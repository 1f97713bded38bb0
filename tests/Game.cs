// Drives the host as a player would, in a game whose statics are fresh, as in a new process.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game
{
	readonly StringWriter output = new StringWriter();
	public readonly Host Host;
	int read;

	public Game()
	{
		foreach (Type type in typeof(JControlledCar).Assembly.GetTypes().Concat(typeof(iTween).Assembly.GetTypes()))
		{
			if (type.Namespace == "UnityEngine" || type.Name.Contains("<") || type.IsGenericTypeDefinition) continue;
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			if (type.TypeInitializer != null) type.TypeInitializer.Invoke(null, null);
		}
		Host = new Host(output);
	}

	/// <summary>Runs the commands and gives what they printed.</summary>
	public string Do(params string[] commands)
	{
		foreach (string command in commands) Host.Run(command);
		string all = output.ToString();
		string said = all.Substring(read);
		read = all.Length;
		Assert.DoesNotContain("[error]", said);
		return said;
	}

	public string All { get { return output.ToString(); } }

	public static T Get<T>(string name) where T : class { return Host.Named(name).GetComponent<T>(); }

	public static bool Shown(string name) { return Host.Named(name).activeInHierarchy; }

	/// <summary>A level after its intro and the start tap.</summary>
	public static Game Started(string level)
	{
		Game game = new Game();
		game.Do("load " + level, "wait 3", "tap start");
		return game;
	}

	public static int Count(string text, string line) { return text.Split('\n').Count(l => l.TrimEnd() == line); }
}

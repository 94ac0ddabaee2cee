using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics and PlayerPrefs, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene 0 with no PlayerPrefs, normal time and the log captured.
/// Scenes are built as the example builds them (Example/Scenes.cs).
/// </summary>
public abstract class GameTest
{
	protected readonly StringWriter Log = new StringWriter();

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Application.LoadLevel(0);
		Time.timeScale = 1f;
		AudioListener.pause = false;
		Console.SetOut(Log);
	}

	/// <summary>Loads the scene of that build index and builds it; returns its main script.</summary>
	protected static T Scene<T>(int index) where T : Component
	{
		Application.LoadLevel(index);
		return (T)Scenes.Build(index);
	}

	protected static void Frames(int count = 1, float deltaTime = 0.1f)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame(deltaTime);
		}
	}
}

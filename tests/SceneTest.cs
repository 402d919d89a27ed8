using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game anew: empty PlayerPrefs in a temporary file, then the host's first scene.
/// </summary>
public abstract class SceneTest {

	protected SceneTest ()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "game-tests-PlayerPrefs.txt");
		PlayerPrefs.DeleteAll();
		FirstScene.Load();
	}

	protected static GameObject open (string path)
	{
		return (GameObject)Object.Instantiate(Resources.Load(path));
	}

	protected static void frames (float seconds)
	{
		EngineHost.Run(seconds);
	}

	/// <summary>The Text of the live, active object with that name.</summary>
	protected static string text (string objectName)
	{
		return GameObject.Find(objectName).GetComponent<Text>().text;
	}

	protected static bool shown (string objectName)
	{
		return GameObject.Find(objectName) != null;
	}
}

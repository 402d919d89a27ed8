using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game anew: empty PlayerPrefs in a temporary file, the settings that tests
/// change back as at start, then the host's first scene.
/// </summary>
public abstract class SceneTest {

	protected SceneTest ()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "game-tests-PlayerPrefs.txt");
		PlayerPrefs.DeleteAll();
		GameConstants.MapLevelNo = 1;
		ControllerScript.isTorunament = false;
		FirstScene.Load();
	}

	protected static UFEBridgeScript bridge { get { return UFEBridgeScript.instance; } }

	protected static GameObject open (string path)
	{
		return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(path));
	}

	/// <summary>Instantiates an object that a test's recipe builds, as a scene or prefab would fill it.</summary>
	protected static GameObject spawn (Func<GameObject> recipe)
	{
		EngineHost.RegisterPrefab("Tests/Spawned", recipe);
		return open("Tests/Spawned");
	}

	protected static GameObject child (string objectName, GameObject parent, bool active = true)
	{
		GameObject gameObject = new GameObject(objectName);
		gameObject.transform.parent = parent.transform;
		gameObject.SetActive(active);
		return gameObject;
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

	protected static string console (Action action)
	{
		StringWriter output = new StringWriter();
		TextWriter before = Console.Out;
		Console.SetOut(output);
		try {
			action();
		} finally {
			Console.SetOut(before);
		}
		return output.ToString();
	}

	/// <summary>Starts the fight between the current fighter and the bridge's enemy, and ends it.</summary>
	protected static void fight (int winningPlayer)
	{
		bridge.selectMyPlayer();
		bridge.selectEnemy();
		bridge.fightMenuCalled();
		Assert.True(UFE.EndGame(winningPlayer));
		frames(0.02f);
	}
}

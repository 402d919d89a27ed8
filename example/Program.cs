/*
 * Drives the game from standard input. run dispatches on the first word plus the word count. click
 * reaches game methods by reflection, find reports names it cannot resolve, and show prints the
 * active hierarchy with label texts and slider values.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: loads the first scene, then reads commands, one a line, until the input ends; one
/// frame runs after each. The commands stand in for the player's clicks and the engine's fight.
/// </summary>
public static class Program {

	public static void Main ()
	{
		FirstScene.Load();
		string line;
		while ((line = Console.ReadLine()) != null) {
			// Runs of spaces collapse, so a blank line gives no words and only the frame step
			// runs.
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			try {
				if (words.Length > 0) {
					run(words);
				}
			} catch (Exception e) {
				// Only the message is printed, and the loop goes on; click lets a game method's
				// own exception through unwrapped.
				Console.WriteLine("error: " + e.Message);
			}
			EngineHost.Run(EngineHost.frameStep);
		}
	}

	private static void run (string[] words)
	{
		// The key joins the first word and the word count: click HeaderMenuListener updateCoins
		// becomes click 3, so a command with the wrong number of words falls through to the
		// unknown message.
		string command = words[0] + " " + words.Length;
		if (command == "open 2") {
			UnityEngine.Object.Instantiate(Resources.Load(words[1]));
		} else if (command == "click 3" || command == "click 4") {
			click(words[1], words[2], words.Length == 4 ? words[3] : null);
		} else if (words[0] == "type" && words.Length >= 2) {
			GameObject field = find(words[1]);
			if (field != null && field.GetComponent<Text>() == null) {
				Console.WriteLine(words[1] + " has no Text");
			} else if (field != null) {
				field.GetComponent<Text>().text = string.Join(" ", words, 2, words.Length - 2);
			}
		} else if (command == "mode 2") {
			GameMode mode;
			// Names are case-sensitive, and a number also parses: mode 2 gives KnockoutMode.
			if (Enum.TryParse(words[1], out mode)) {
				UFE.gameMode = mode;
			} else {
				Console.WriteLine("no game mode named " + words[1]);
			}
		} else if (command == "fight 2" && (words[1] == "1" || words[1] == "2")) {
			if (!UFE.EndGame(int.Parse(words[1]))) {
				Console.WriteLine("no fight is running");
			}
		} else if (command == "wait 2") {
			// Invariant culture makes wait 0.5 read the same in every locale; a bad number throws
			// and Main prints it.
			EngineHost.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
		} else if (command == "show 1") {
			foreach (GameObject gameObject in EngineHost.objects) {
				if (gameObject.transform.parent == null) {
					Console.WriteLine(gameObject.name + (gameObject.activeSelf ? string.Empty : " (inactive)"));
					if (gameObject.activeSelf) {
						show(gameObject.transform);
					}
				}
			}
		} else {
			Console.WriteLine("unknown command: " + string.Join(" ", words) + " (open, click, type, mode, fight, wait, show)");
		}
	}

	/// <summary>
	/// Calls the method, public or not, on the newest live component of that type, as a button does.
	/// </summary>
	private static void click (string typeName, string methodName, string argumentName)
	{
		// Every object is scanned, and the last match in EngineHost.objects wins.
		MonoBehaviour target = null;
		foreach (GameObject gameObject in EngineHost.objects) {
			foreach (MonoBehaviour behaviour in gameObject.GetComponents<MonoBehaviour>()) {
				if (behaviour.GetType().Name == typeName) {
					target = behaviour;
				}
			}
		}
		MethodInfo method = target == null ? null : target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (target == null) {
			Console.WriteLine("no live component of type " + typeName);
		} else if (method == null) {
			Console.WriteLine(typeName + " has no method " + methodName);
		} else {
			GameObject argument = argumentName == null ? null : find(argumentName);
			// A named argument that cannot be found skips the call; find has already printed why.
			if (argumentName == null || argument != null) {
				// A method with no parameters gets no arguments; any other gets the found object,
				// or null when none was named.
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new object[] { argument }, null);
			}
		}
	}

	private static GameObject find (string objectName)
	{
		GameObject gameObject = GameObject.Find(objectName);
		if (gameObject == null) {
			Console.WriteLine("no active object named " + objectName);
		}
		return gameObject;
	}

	private static void show (Transform parent)
	{
		for (int i = 0; i < parent.childCount; i++) {
			GameObject child = parent.GetChild(i).gameObject;
			if (child.activeSelf) {
				Text label = child.GetComponent<Text>();
				Slider bar = child.GetComponent<Slider>();
				if (label != null) {
					// Children print at one fixed indent whatever their depth; an object with
					// neither a Text nor a Slider prints nothing but is still searched.
					Console.WriteLine("  " + child.name + ": " + label.text);
				} else if (bar != null) {
					Console.WriteLine("  " + child.name + ": " + bar.value.ToString(CultureInfo.InvariantCulture));
				}
				show(child.transform);
			}
		}
	}
}

// Stand-in for the fighting engine (UFE): not the engine, and no part of it. It keeps the engine's
// settings and characters, logs where the engine would start a fight or the story opening, and lets
// the host end a fight so that OnGameEnds reaches the game. CutSceneCamera is the engine's camera
// component, with none of its members.
using UnityEngine;

public enum GameMode { VersusMode, StoryMode, KnockoutMode, MapMode }

public class GlobalInfo {
	public CharacterInfoEditor.CharacterInfo[] characters;
	public CharacterInfoEditor.CharacterInfo player1Character;
	public CharacterInfoEditor.CharacterInfo player2Character;
}

public class UFE {

	public delegate void GameEndsHandler (CharacterInfoEditor.CharacterInfo winner, CharacterInfoEditor.CharacterInfo loser);
	public static event GameEndsHandler OnGameEnds;

	public static GlobalInfo config = new GlobalInfo();
	public static GameMode gameMode;
	private static bool fightRunning;

	public static void StartStoryModeOpeningScreen ()
	{
		Debug.Log("UFE: the story mode opening starts");
	}

	public static void StartGame ()
	{
		fightRunning = true;
		Debug.Log("UFE: fight " + config.player1Character.characterName + " vs " + config.player2Character.characterName);
	}

	/// <summary>Host-only: ends the running fight with player 1 or 2 winning; false when no fight runs.</summary>
	public static bool EndGame (int winningPlayer)
	{
		if (!fightRunning) {
			return false;
		}
		fightRunning = false;
		CharacterInfoEditor.CharacterInfo winner = winningPlayer == 1 ? config.player1Character : config.player2Character;
		CharacterInfoEditor.CharacterInfo loser = winningPlayer == 1 ? config.player2Character : config.player1Character;
		if (OnGameEnds != null) {
			OnGameEnds(winner, loser);
		}
		return true;
	}
}

public class CutSceneCamera : MonoBehaviour {
}

namespace CharacterInfoEditor {

	public class CharacterInfo : Object {
		public string characterName;
		public int lifePoints;
		public int maxGaugePoints;
		public MoveSetData[] moves;
		public GameObject characterPrefab;
	}

	public class MoveSetData {
		public BasicMoves basicMoves = new BasicMoves();
	}

	public class BasicMoves {
		public BasicMoveInfo idle = new BasicMoveInfo();
	}

	public class BasicMoveInfo {
		public AnimationClip clip1;
		public AnimationClip clip2;
	}
}

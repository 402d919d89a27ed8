/*
 * Holds static game-mode and tournament state: the current mode, a match counter and the list of
 * opponent teams drawn for a tournament. tournamentRandomTeamSelection fills tornamentPlayingTeams
 * by repeated random draws until it holds tournamentTotalMatches names.
 * tournamentQuitAndResetStaticVariables empties the list and rewinds the counter for the next run.
 */
using UnityEngine;
using System.Collections;

public class GameModeManager : MonoBehaviour {

	public	enum GameMode  {QUICK_MATCH, TOURNAMENT, WORLDCUP, LEAGUE,SUDDEN_DEATH, QUARTERFINAL, WCKNOCKOUTS, MAP};
	public	static 	GameMode mode;
	
	/// <summary>
	/// matchNumber must be 0 to 3; for example, 2 gives "Semi Final".
	/// </summary>
	public static string tournamentMatchTitle (int matchNumber)
	{
			string[]	titleArray = {"Qualifying", "First Round", "Semi Final", "Final"};
			return titleArray[matchNumber];
	}
	
	public static string tournamentTeamsSkillLevelPercentage (int matchNumber)
	{	
			int [] 	skillPercentageArray = {60, 70, 80, 90};
		
			// Integer Random.Range excludes its upper bound, so match 2 yields 80 plus 0 to 8, a
			// string from "80%" to "88%".
			return string.Empty + (skillPercentageArray[matchNumber] + Random.Range(0, 9)) + "%";
	}

	public static int tournamentMatchNumber = 0;
	public static int tournamentTotalMatches = 4;
	public static System.Collections.ArrayList  tornamentPlayingTeams = new System.Collections.ArrayList();

	public static void tournamentRandomTeamSelection ()
	{	
		
			if (tornamentPlayingTeams == null) {
					tornamentPlayingTeams = new System.Collections.ArrayList ();
			}
			
			string[] teamsArray = ControllerScript.getArrayOfTeams ();
			
			// Only indices 0 to 8 are drawn. A name already chosen, or equal to team1, causes a
			// fresh draw.
			int randIndex = Random.Range (0, 9);
			string teamName = teamsArray [randIndex];
		
			if (!tornamentPlayingTeams.Contains (teamName) && !teamName.Equals (ControllerScript.team1)) {
					tornamentPlayingTeams.Add (teamName);
					Debug.Log (ControllerScript.team1 + " VS " + teamName);
					if (tornamentPlayingTeams.Count < tournamentTotalMatches) {
							tournamentRandomTeamSelection ();
					}
			} else {
					tournamentRandomTeamSelection ();
			}
	}

	public static void tournamentQuitAndResetStaticVariables ()
	{	
			tornamentPlayingTeams.Clear ();
			tournamentMatchNumber = 0;
	}
	
}

/*
 * Keeps one tournament helper alive across scenes while a tournament is on. Awake destroys the
 * object outright when ControllerScript.isTorunament is false. Otherwise the first instance
 * becomes the static instance, persists and draws one opponent, and later copies are destroyed.
 * Reading instance before that has happened only logs a message and returns null.
 */
using UnityEngine;
using System.Collections;

public class TorunametManagerScript : MonoBehaviour {

		public static int depthOfTournament = 3;

		private static TorunametManagerScript mInstance;

		private System.Collections.ArrayList  arrayOfTeams;

		public int tournamentProgressStatus = 1;



		public static TorunametManagerScript instance {
				get {
			
						if (mInstance == null) {
								Debug.Log ("Instance is null");
						}
			
						return mInstance;
				}
		}

		public void Awake ()
		{
				if (!ControllerScript.isTorunament) {
						Destroy (this.gameObject);
						return;
				}
		
		
				if (mInstance == null) {
						mInstance = this;
						arrayOfTeams = new System.Collections.ArrayList ();
						Debug.Log ("DontDestroyOnLoad");
						DontDestroyOnLoad (this.gameObject);
						selectRandomTeamsForTournament ();
				} else {
						Debug.Log ("DESTROY");
						Destroy (this.gameObject);
				}
		}

		// Use this for initialization
		void Start ()
		{	
		}

		// Update is called once per frame
		void Update ()
		{	
		}

		public void selectRandomTeamsForTournament ()
		{
				
				string[] teamsArray = ControllerScript.getArrayOfTeams ();

				// Draws from indices 0 to 8 and draws again on a repeat or on team1. It stores the
				// chosen index, not the name, in team2.
				int randIndex = Random.Range (0, 9);
				string teamName = teamsArray [randIndex];
		
				if (!arrayOfTeams.Contains (teamName) && !teamName.Equals (ControllerScript.team1)) {
						arrayOfTeams.Add (teamName);
						ControllerScript.team2 = randIndex;
						Debug.Log (ControllerScript.team1 + " VS " + ControllerScript.team2);
				} else {
						selectRandomTeamsForTournament ();
				}
		}
}

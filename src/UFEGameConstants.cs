using UnityEngine;

/// <summary>
/// Progress in the knockout ladder: the knockouts won so far.
/// </summary>
public class UFEGameConstants {

	public static int getKnockoutMatchNumber ()
	{
		return PlayerPrefs.GetInt("KNOCKOUT_MATCH_NUMBER", 0);
	}

	public static void setKnockoutMatchNumber (int matchNumber)
	{
		PlayerPrefs.SetInt("KNOCKOUT_MATCH_NUMBER", matchNumber);
		PlayerPrefs.Save();
	}
}

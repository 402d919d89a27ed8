using UnityEngine;

/// <summary>
/// Match setup and app settings shared by the football screens. team2 is an index into
/// getArrayOfTeams, not a name.
/// </summary>
public class ControllerScript {

	public static string team1 = string.Empty;
	public static int team2;
	public static bool isTorunament;

	/// <summary>
	/// The 32 countries, continent by continent, in the order of LevelSelectionManager.teamsForContinent.
	/// </summary>
	public static string[] getArrayOfTeams ()
	{
		return new string[]{"USA", "MEX",
			"HON", "CRC", "COL", "ECU", "BRA", "CHI", "URU", "ARG",
			"ALG", "GHA", "NGA", "CIV", "CMR",
			"AUS",
			"IRN", "JPN", "KOR",
			"RUS", "ENG", "NED", "GER", "BEL", "FRA", "SUI", "CRO", "BIH", "ESP", "POR", "ITA", "GRE"};
	}

	/// <summary>
	/// Sound is on unless SOUND_ON was set to 0.
	/// </summary>
	public static bool isSoundOn ()
	{
		return PlayerPrefs.GetInt("SOUND_ON", 1) == 1;
	}

	/// <summary>
	/// Records that the user went to rate the app.
	/// </summary>
	public static void hasUserRatedApp ()
	{
		PlayerPrefs.SetInt("USER_RATED_APP", 1);
		PlayerPrefs.Save();
	}
}

/*
 * Keeps world-cup progress in PlayerPrefs: the chosen own team, the highest unlocked map, the
 * highest unlocked country for each map, and a star count for each country code. The first
 * instance becomes the static instance and survives scene loads; later copies destroy themselves.
 * teamsForContinent maps continent indices 0 to 5 to country codes. The reset and unlock routines
 * walk those six lists to reach every per-country key.
 */
using UnityEngine;

public class LevelSelectionManager : MonoBehaviour {
	
	private static LevelSelectionManager mInstance = null;
	
	public static LevelSelectionManager instance
	{
		get
		{
			return mInstance;
		}
	}
	
	[HideInInspector]
	public	int		selectedMapNumber;
	
	//Total Countries list according to continent
	//North America {"USA", "MEX"}
	//Latin America	{"HON", "CRC", "COL", "ECU", "BRA", "CHI", "URU", "ARG"};
	//Africa {"ALG", "GHA", "NGA", "CIV", "CMR"};
	//Australia	{"AUS"};
	//Asia {"IRN", "JPN", "KOR"};
	//Europe {"RUS", "ENG", "NED", "GER", "BEL", "FRA", "SUI", "CRO", "BIH", "ESP", "POR", "ITA", "GRE"};
	
	[HideInInspector]
	public	int		selectedCountryNumber;
	[HideInInspector]
	public	string	selectedOponentCountry	= string.Empty;
	[HideInInspector]
	public	string	selectedOwnCountry 		= string.Empty;
	
	[HideInInspector]
	public	int		totalNumberOfMaps = 5;
	
	
	public void Awake ()
	{
		if(mInstance == null)
		{
			mInstance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}
	
	void Start ()
	{
		// Caches the saved own team, which stays empty until setSelectedOwnTeam has run once.
		selectedOwnCountry = selectedOwnTeam();
	}
	
	public string[]	teamsForContinent (int continent)
	{
		switch (continent) {
		case 0:
			return new string[]{"USA", "MEX"};
		case 1:
			return new string[]{"HON", "CRC", "COL", "ECU", "BRA", "CHI", "URU", "ARG"};
		case 2:
			return new string[]{"ALG", "GHA", "NGA", "CIV", "CMR"};
		case 3:
			return new string[]{"AUS"};
		case 4:
			return new string[]{"IRN", "JPN", "KOR"};
		case 5:
			return new string[]{"RUS", "ENG", "NED", "GER", "BEL", "FRA", "SUI", "CRO", "BIH", "ESP", "POR", "ITA", "GRE"};
		default :
			// Indices outside 0 to 5 give two empty strings rather than null, so callers can still
			// loop over the result.
			return new string[]{string.Empty, string.Empty};
		}
	}
	
	public string	selectedOwnTeam ()
	{
		return PlayerPrefs.GetString("SELECTED_OWN_TEAM", string.Empty);
	}
	
	public void		setSelectedOwnTeam (string teamName)
	{
		PlayerPrefs.SetString("SELECTED_OWN_TEAM", teamName);
		PlayerPrefs.Save();
	}
	
	public	int		highestUnlockedMap ()
	{
		return PlayerPrefs.GetInt("HIGHEST_UNLOCKED_MAP", 0);
	}
	
	public	void	setHighestUnlockedMap (int mapNumber)
	{
		PlayerPrefs.SetInt("HIGHEST_UNLOCKED_MAP", mapNumber);
		PlayerPrefs.Save();
	}
	
	public	int highestUnlockedCountryForMap(int mapNumber)
	{
		// Keys are built per map; for example, map 3 reads "HIGHEST_UNLOCKED_COUNTRY_FOR_MAP_3". A
		// map never set reports 0.
		return PlayerPrefs.GetInt("HIGHEST_UNLOCKED_COUNTRY_FOR_MAP_" + mapNumber, 0);
	}
	
	public	void	setHighestUnlockedCountryForMap (int mapNumber, int countryNumber)
	{
		PlayerPrefs.SetInt("HIGHEST_UNLOCKED_COUNTRY_FOR_MAP_" + mapNumber, countryNumber);
		PlayerPrefs.Save();
	}
	
	public	int		getStarsForCountry (string countryName)
	{
		int stars = PlayerPrefs.GetInt("STARS_" + countryName, 0);
		return stars;
	}
	
	public	void	setStarsForCountry (string countryName, int stars)
	{
		// Stars only rise: saving 2 over a stored 3 keeps 3. Unlike the other setters, this one
		// does not call PlayerPrefs.Save.
		if (stars > getStarsForCountry(countryName)) {
			PlayerPrefs.SetInt("STARS_" + countryName, (stars));
		}
	}
	
	//To reset world cup
	public	void	resetLevelData  ()
	{	
		instance.selectedOwnCountry = string.Empty;
		instance.selectedOponentCountry = string.Empty;
		PlayerPrefs.DeleteKey("HIGHEST_UNLOCKED_MAP");
		PlayerPrefs.DeleteKey("SELECTED_OWN_TEAM");
		// The bound of 6 matches the continent cases in teamsForContinent; both must change
		// together.
		for (int i=0; i<6; i++) {
			PlayerPrefs.DeleteKey("HIGHEST_UNLOCKED_COUNTRY_FOR_MAP_" + i);
			string[] countryNames = teamsForContinent(i);
			for(int j=0; j<countryNames.Length; j++) {
				PlayerPrefs.DeleteKey("STARS_" + countryNames[j]);
			}
		}
	}
	
	//To unlock all maps
	public	void	unlockAllItems  ()
	{
		// Unlocks map 5 and each map's last country index, for example 12 for continent 5's 13
		// codes, and raises every country to 3 stars.
		setHighestUnlockedMap(5);
		for (int i=0; i<6; i++) {
			string[] countryNames = teamsForContinent(i);
			setHighestUnlockedCountryForMap(i, (countryNames.Length-1));
			for(int j=0; j<countryNames.Length; j++) {
				setStarsForCountry(countryNames[j], 3);
			}
		}
	}
	
}

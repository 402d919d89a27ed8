using UnityEngine;

/// <summary>
/// The player's saved state. Fighter ids are the profile button number plus 16 (17 to 20); itemPrice
/// is indexed by button number minus 1, and a price of 0 marks a fighter that is free.
/// </summary>
public class GameConstants {

	public static int[] itemPrice = {0, 100, 150, 200};
	public static int MapLevelNo = 1;

	public static string getPlayerName ()
	{
		return PlayerPrefs.GetString("playerName", "Player");
	}

	/// <summary>
	/// The name saved by the profile's OK, or the player name when none was saved.
	/// </summary>
	public static string getTempPlayerName ()
	{
		return PlayerPrefs.GetString("tempPlayerName", getPlayerName());
	}

	public static int getCurrentPlayer ()
	{
		return PlayerPrefs.GetInt("CURRENT_PLAYER", 17);
	}

	public static void saveCurrentPlayer (int playerId)
	{
		PlayerPrefs.SetInt("CURRENT_PLAYER", playerId);
		PlayerPrefs.Save();
	}

	public static void unlockLimitedItems ()
	{
		for (int i = 0; i < itemPrice.Length; i++) {
			if (itemPrice[i] == 0) {
				unlockItem("Player" + (i + 17));
			}
		}
	}

	public static bool isItemUnlocked (string itemKey)
	{
		return PlayerPrefs.GetInt(itemKey, 0) == 1;
	}

	public static void unlockItem (string itemKey)
	{
		PlayerPrefs.SetInt(itemKey, 1);
		PlayerPrefs.Save();
	}

	public static int getCoins ()
	{
		return PlayerPrefs.GetInt("COINS", 200);
	}

	public static void updateCoins (int totalCoins)
	{
		PlayerPrefs.SetInt("COINS", totalCoins);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Saved per fighter id; unset, the character's own life points.
	/// </summary>
	public static int getHealth (int playerId)
	{
		return PlayerPrefs.GetInt("HEALTH_" + playerId, UFE.config.characters[playerId].lifePoints);
	}

	public static void setHealth (int playerId, int health)
	{
		PlayerPrefs.SetInt("HEALTH_" + playerId, health);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Saved per fighter id; unset, the character's own gauge points.
	/// </summary>
	public static int getStamina (int playerId)
	{
		return PlayerPrefs.GetInt("STAMINA_" + playerId, UFE.config.characters[playerId].maxGaugePoints);
	}

	public static void setStamina (int playerId, int stamina)
	{
		PlayerPrefs.SetInt("STAMINA_" + playerId, stamina);
		PlayerPrefs.Save();
	}
}

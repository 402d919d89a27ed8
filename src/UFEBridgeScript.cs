using UnityEngine;

/// <summary>
/// The one object between the menus and the fighting engine: it picks the fighters, shows their
/// models, starts the fight and opens the menu that follows it.
/// </summary>
public class UFEBridgeScript : MonoBehaviour {

	public enum MenuState { MAIN_MENU, VERSUS_MENU, FIGHT }

	public static UFEBridgeScript instance;
	public static MenuState state;

	public GameObject HeaderMenu;
	public string winnerName = string.Empty;
	public int enemyIndex = 1;
	public string enemyName = string.Empty;

	private Vector3 cameraInitialPosition;

	void Awake ()
	{
		instance = this;
		cameraInitialPosition = GameObject.FindGameObjectWithTag("MainCamera").transform.position;
		UFE.OnGameEnds += onGameEnds;
	}

	void OnDestroy ()
	{
		UFE.OnGameEnds -= onGameEnds;
	}

	public void setCameraToInitialPosition ()
	{
		GameObject.FindGameObjectWithTag("MainCamera").transform.position = cameraInitialPosition;
	}

	public void selectMyPlayer ()
	{
		UFE.config.player1Character = UFE.config.characters[GameConstants.getCurrentPlayer()];
		showModel(UFE.config.player1Character, "Player1");
	}

	public void InstantiateEnemy ()
	{
		UFE.config.player2Character = UFE.config.characters[enemyIndex];
		enemyName = UFE.config.player2Character.characterName;
		showModel(UFE.config.player2Character, "Player2");
	}

	/// <summary>
	/// The enemies that map levels cycle through are 1 to 13; the index wraps within them.
	/// </summary>
	public void enemyChangeIndexUp ()
	{
		enemyIndex++;
		if (enemyIndex > 13) {
			enemyIndex = 1;
		}
		InstantiateEnemy();
	}

	public void enemyChangeIndexDown ()
	{
		enemyIndex--;
		if (enemyIndex < 1) {
			enemyIndex = 13;
		}
		InstantiateEnemy();
	}

	public void selectEnemy ()
	{
		UFE.config.player2Character = UFE.config.characters[enemyIndex];
	}

	public void fightMenuCalled ()
	{
		state = MenuState.FIGHT;
		UFE.StartGame();
	}

	public void mainMenuCalled ()
	{
		state = MenuState.MAIN_MENU;
		HeaderMenu.SetActive(true);
		Instantiate(Resources.Load("Menus/MainMenu"));
	}

	public void GoToKnockoutModeScreen ()
	{
		UFE.gameMode = GameMode.KnockoutMode;
		Instantiate(Resources.Load("Menus/KnockoutModeMenu"));
	}

	public void GoToMapModeScreen ()
	{
		UFE.gameMode = GameMode.MapMode;
		Instantiate(Resources.Load("Menus/MapModeMenu"));
	}

	/// <summary>
	/// In knockout mode a win counts one more knockout, and the knockout result opens after a win or
	/// a loss; any other mode goes back to the main menu.
	/// </summary>
	private void onGameEnds (CharacterInfoEditor.CharacterInfo winner, CharacterInfoEditor.CharacterInfo loser)
	{
		bool playerWon = winner == UFE.config.player1Character;
		winnerName = playerWon ? GameConstants.getPlayerName() : winner.characterName;
		if (UFE.gameMode == GameMode.KnockoutMode) {
			if (playerWon) {
				UFEGameConstants.setKnockoutMatchNumber(UFEGameConstants.getKnockoutMatchNumber() + 1);
				Debug.Log("Knockouts won: " + UFEGameConstants.getKnockoutMatchNumber());
			}
			Instantiate(Resources.Load("SubMenus/KnockoutMenu"));
		} else {
			mainMenuCalled();
		}
	}

	/// <summary>
	/// An older model with the same tag goes, so one model shows for each player.
	/// </summary>
	private void showModel (CharacterInfoEditor.CharacterInfo character, string playerTag)
	{
		Destroy(GameObject.FindGameObjectWithTag(playerTag));
		GameObject model = Instantiate(character.characterPrefab) as GameObject;
		model.tag = playerTag;
	}
}

/*
 * Builds, in code, the objects that the game's scripts expect in the main menu scene and in their
 * prefabs, and fills the fighting engine's character table. Load first registers a recipe with
 * EngineHost for each prefab path. It then creates the 21 characters, looking each model up by
 * path with Resources.Load, and last hands EngineHost the scene's recipe. Every recipe assembles
 * its objects through make, text, button and slider, which put each child under the object whose
 * field it fills and name it after that field, so the console host can reach it by name.
 */
using UnityEngine;
using UnityEngine.UI;
using CharacterInfoEditor;

/// <summary>
/// The first scene and the prefabs, built as Unity would load them from the game's scene and prefab
/// files, which this project does not hold: each recipe makes the objects, with children named after
/// the fields they fill. The host and the tests load the game through Load.
/// </summary>
public static class FirstScene {

	/// <summary>
	/// Ids 0 to 20 index UFE.config.characters directly; 17 to 20 are the fighter ids that
	/// GameConstants keeps as the current player, whose default is 17.
	/// </summary>
	public const int characterCount = 21;

	/// <summary>
	/// Registers the prefabs, sets the fighting engine's characters (1 to 16 enemies, 17 to 20 the
	/// four fighters) and loads the scene, dropping whatever was loaded before.
	/// </summary>
	public static void Load ()
	{
		// Registers the Players/1 to Players/4 recipes that characters 17 to 20 take their models
		// from.
		registerPrefabs();
		UFE.gameMode = GameMode.VersusMode;
		UFE.config = new GlobalInfo { characters = new CharacterInfo[characterCount] };
		for (int i = 0; i < characterCount; i++) {
			// For example i = 18 gives Players/2 and Fighter 2, and i = 5 gives Enemies/5 and
			// Enemy 5; index 0 also lands on the enemy side, as Enemy 0. registerPrefabs makes one
			// Players path per itemPrice entry, so characterCount minus 17 has to stay equal to
			// itemPrice.Length.
			string modelPath = i > 16 ? "Players/" + (i - 16) : "Enemies/" + i;
			string characterName = i > 16 ? "Fighter " + (i - 16) : "Enemy " + i;
			if (i <= 16) {
				// Only the enemy models are registered here; characterName is declared inside the
				// loop body, so each recipe keeps its own name.
				EngineHost.RegisterPrefab(modelPath, () => model(characterName));
			}
			// Stats grow with the id: i = 18 gets 1000 + 900 = 1900 life points and 400 + 180 =
			// 580 gauge points. GameConstants.getHealth and getStamina fall back to these when
			// nothing is saved for the id.
			CharacterInfo character = new CharacterInfo { name = characterName, characterName = characterName, lifePoints = 1000 + 50 * i,
				maxGaugePoints = 400 + 10 * i, moves = new MoveSetData[] { new MoveSetData() }, characterPrefab = Resources.Load(modelPath) as GameObject };
			// The idle clips only carry names, one pair per character.
			character.moves[0].basicMoves.idle.clip1 = new AnimationClip { name = characterName + " idle 1" };
			character.moves[0].basicMoves.idle.clip2 = new AnimationClip { name = characterName + " idle 2" };
			UFE.config.characters[i] = character;
		}
		EngineHost.LoadScene("MainMenu", () => {
			// UFEBridgeScript finds the camera by the MainCamera tag, in Awake to record the
			// position that setCameraToInitialPosition later restores.
			GameObject camera = make("Main Camera", null, "MainCamera");
			camera.AddComponent<Camera>();
			camera.AddComponent<CutSceneCamera>();
			camera.transform.position = new Vector3(0f, 5f, -20f);
			make("UI", null, "UI").AddComponent<AdController>();
			GameObject header = make("Header", null, "Header");
			HeaderMenuListener headerMenu = header.AddComponent<HeaderMenuListener>();
			// HeaderMenuListener fills this label from the saved coins in Start and updateCoins,
			// so it must be set here.
			headerMenu.coinsLabel = text("coinsLabel", header);
			headerMenu.avatar = make("avatar", header).AddComponent<Image>();
			// The bridge keeps the header so that mainMenuCalled can show it again.
			make("UFE").AddComponent<UFEBridgeScript>().HeaderMenu = header;
			GameObject music = make("Music");
			// BackgroundMusicController fetches this AudioSource from its own object to play or
			// stop the music.
			music.AddComponent<AudioSource>();
			music.AddComponent<BackgroundMusicController>();
		});
	}

	/// <summary>
	/// Each recipe builds a fresh root with its component and the children its fields point at; the
	/// paths are those the game's scripts pass to Resources.Load.
	/// </summary>
	private static void registerPrefabs ()
	{
		EngineHost.RegisterPrefab("SubMenus/AlertDialog", () => {
			GameObject root = make("AlertDialog");
			AlertDialogManager dialog = root.AddComponent<AlertDialogManager>();
			dialog.alertBoxBody = make("alertBoxBody", root);
			dialog.descriptionLabel = text("descriptionLabel", dialog.alertBoxBody);
			dialog.closeButton = button("closeButton", dialog.alertBoxBody, "X");
			return root;
		});
		EngineHost.RegisterPrefab("SubMenus/CoinsAlertDialog", () => {
			GameObject root = make("CoinsAlertDialog");
			root.AddComponent<CoinsAlertDialog>().requiredCoinsLabel = text("requiredCoinsLabel", root);
			return root;
		});
		EngineHost.RegisterPrefab("SubMenus/KnockoutSummary", () => {
			GameObject root = make("KnockoutSummary");
			root.AddComponent<KnockoutSummaryManager>().descriptionLabel = text("descriptionLabel", root);
			return root;
		});
		EngineHost.RegisterPrefab("SubMenus/VersusMenu", () => {
			GameObject root = make("VersusMenu");
			VersusMenuListener menu = root.AddComponent<VersusMenuListener>();
			menu.NinjaPlayer1Name = text("NinjaPlayer1Name", root);
			menu.Ninjaplayer2Name = text("Ninjaplayer2Name", root);
			menu.instruction = make("instruction", root);
			menu.instructionText = text("instructionText", menu.instruction);
			menu.ownhealth = slider("ownhealth", root);
			menu.ownGauge = slider("ownGauge", root);
			menu.enemyHealth = slider("enemyHealth", root);
			menu.enemyGauge = slider("enemyGauge", root);
			return root;
		});
		EngineHost.RegisterPrefab("SubMenus/WarmUpPlayersMenu", () => {
			GameObject root = make("WarmUpPlayersMenu");
			NinjaWarmUpPlayersMenuListener menu = root.AddComponent<NinjaWarmUpPlayersMenuListener>();
			menu.NinjaPlayer1Name = text("NinjaPlayer1Name", root);
			GameObject player2Panel = make("player2Panel", root);
			// The panel starts hidden, so Program's show skips it and its Ninjaplayer2Name child
			// until something activates it.
			player2Panel.SetActive(false);
			menu.Ninjaplayer2Name = text("Ninjaplayer2Name", player2Panel);
			return root;
		});
		EngineHost.RegisterPrefab("SubMenus/KnockoutMenu", () => {
			GameObject root = make("KnockoutMenu");
			KnockoutManager menu = root.AddComponent<KnockoutManager>();
			menu.resumeBtn = button("resumeBtn", root, "Resume");
			menu.quitBtn = button("quitBtn", root, "Quit");
			menu.nextLevelBtn = button("nextLevelBtn", root, "Next Level");
			return root;
		});
		EngineHost.RegisterPrefab("Menus/KnockoutModeMenu", () => {
			GameObject root = make("KnockoutModeMenu");
			SuddenDeathTournamentScript ladder = root.AddComponent<SuddenDeathTournamentScript>();
			// Eight ladder slots: each Players entry holds its locked marker and its name, rank
			// and status labels as children, so the five arrays share one index.
			ladder.Players = new GameObject[8];
			ladder.locked = new GameObject[8];
			ladder.playerNames = new Text[8];
			ladder.playerRank = new Text[8];
			ladder.playerstatus = new Text[8];
			for (int i = 0; i < 8; i++) {
				ladder.Players[i] = make("Players[" + i + "]", root);
				ladder.locked[i] = make("locked[" + i + "]", ladder.Players[i]);
				ladder.playerNames[i] = text("playerNames[" + i + "]", ladder.Players[i]);
				ladder.playerRank[i] = text("playerRank[" + i + "]", ladder.Players[i]);
				ladder.playerstatus[i] = text("playerstatus[" + i + "]", ladder.Players[i]);
			}
			ladder.message = text("message", root);
			ladder.totalKOTeamsLabel = text("totalKOTeamsLabel", root);
			// With no asset registered under this path, Resources gives a blank Font placeholder.
			ladder.bloodyFonts = Resources.Load<Font>("Fonts/Bloody");
			ladder.nextBtn = button("nextBtn", root, "Next");
			return root;
		});
		EngineHost.RegisterPrefab("Menus/UserProfileMenu", () => {
			GameObject root = make("UserProfileMenu");
			UserProfileData profile = root.AddComponent<UserProfileData>();
			profile.nameLabel = text("nameLabel", root);
			profile.ageLabel = text("ageLabel", root);
			profile.status = text("status", root);
			profile.okButton = button("okButton", root, "OK");
			profile.buyButton = button("buyButton", root, "Buy");
			// The cost label hangs under the buy button.
			profile.itemCost = text("itemCost", profile.buyButton);
			profile.PlayerPostion = make("PlayerPostion", root);
			profile.closeBtn = button("closeBtn", root, "X");
			// One item button per itemPrice entry, named by its number from 1, each holding its
			// lock as a child: i = 0 makes button 1, captioned Fighter 1, with child locks[0]. The
			// button number plus 16 is the fighter id that GameConstants uses.
			profile.locks = new GameObject[GameConstants.itemPrice.Length];
			for (int i = 0; i < profile.locks.Length; i++) {
				GameObject itemButton = button(string.Empty + (i + 1), root, "Fighter " + (i + 1));
				profile.locks[i] = button("locks[" + i + "]", itemButton, "Locked");
			}
			return root;
		});
		// The loop variable of a for statement is shared by all iterations, so modelName copies
		// it; a recipe that captured i would see its final value, 5.
		for (int i = 1; i <= GameConstants.itemPrice.Length; i++) {
			string modelName = "Fighter " + i;
			EngineHost.RegisterPrefab("Players/" + i, () => model(modelName));
		}
	}

	/// <summary>
	/// A fighter or enemy model: a named root with an Animator and no children.
	/// </summary>
	private static GameObject model (string modelName)
	{
		GameObject root = make(modelName);
		root.AddComponent<Animator>();
		return root;
	}

	/// <summary>
	/// An object with no parent becomes a root, which Program's show lists on a line of its own.
	/// </summary>
	private static GameObject make (string objectName, GameObject parent = null, string tag = "Untagged")
	{
		GameObject gameObject = new GameObject(objectName);
		gameObject.tag = tag;
		if (parent != null) {
			gameObject.transform.parent = parent.transform;
		}
		return gameObject;
	}

	private static Text text (string objectName, GameObject parent)
	{
		return make(objectName, parent).AddComponent<Text>();
	}

	/// <summary>
	/// A button shows its caption, as its label would.
	/// </summary>
	private static GameObject button (string objectName, GameObject parent, string caption)
	{
		// No Button component is added, so the object is a plain Text; Program's click calls
		// handler methods by reflection instead of through a button.
		Text label = text(objectName, parent);
		label.text = caption;
		return label.gameObject;
	}

	private static Slider slider (string objectName, GameObject parent)
	{
		return make(objectName, parent).AddComponent<Slider>();
	}
}

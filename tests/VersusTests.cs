/*
 * Tests for the versus menu, opened after UFE.gameMode is set. They cover how each mode picks the
 * enemy, the health and gauge sliders, paid upgrades, stepping through enemies, the back button
 * and the warm-up that leads into a fight.
 */
using UnityEngine;
using Xunit;

public class VersusTests : SceneTest {

	private static VersusMenuListener openVersus (GameMode mode)
	{
		UFE.gameMode = mode;
		return open("SubMenus/VersusMenu").GetComponent<VersusMenuListener>();
	}

	[Fact]
	public void VersusShowsEnemyNamesAndLifeForEachMode ()
	{
		PlayerPrefs.SetString("tempPlayerName", "Ann");
		GameConstants.setHealth(17, 2500);
		GameConstants.setStamina(17, 1000);
		VersusMenuListener versus = openVersus(GameMode.VersusMode);
		Assert.Equal(new[] { "Ann", "Enemy 1", "VERSUS MENU" }, new[] { versus.NinjaPlayer1Name.text, versus.Ninjaplayer2Name.text, versus.instructionText.text });
		// Own health is shown over 5000 and gauge over 2000, so 2500 and 1000 both give 0.5.
		Assert.Equal(new[] { 0.5f, 0.5f, 1050 / 5000f }, new[] { versus.ownhealth.value, versus.ownGauge.value, versus.enemyHealth.value });

		UFEGameConstants.setKnockoutMatchNumber(2);
		bridge.enemyIndex = 3;
		versus = openVersus(GameMode.KnockoutMode);
		Assert.Equal("Enemy 3", versus.Ninjaplayer2Name.text);
		Assert.Equal(1900, UFE.config.characters[3].lifePoints);

		GameConstants.MapLevelNo = 5;
		// Map level 5 gives "Enemy 5", whose health slider reads 1800/5000.
		versus = openVersus(GameMode.MapMode);
		Assert.Equal("Enemy 5", versus.Ninjaplayer2Name.text);
		Assert.Equal(1800 / 5000f, versus.enemyHealth.value);
	}

	[Fact]
	public void MapLevelsCycleThroughEnemiesOneToThirteen ()
	{
		// Levels wrap every 13, with enemy = (level - 1) mod 13 + 1. So 13 gives 13, 14 gives 1
		// and 26 gives 13.
		foreach (int[] levelAndEnemy in new[] { new[] { 13, 13 }, new[] { 14, 1 }, new[] { 26, 13 } }) {
			GameConstants.MapLevelNo = levelAndEnemy[0];
			openVersus(GameMode.MapMode);
			Assert.Equal(levelAndEnemy[1], bridge.enemyIndex);
		}
	}

	[Fact]
	public void UpgradesSpendCoinsAndAskForMissingOnes ()
	{
		VersusMenuListener versus = openVersus(GameMode.VersusMode);
		int life = UFE.config.player1Character.lifePoints, gauge = UFE.config.player1Character.maxGaugePoints;
		// Starting from 200 coins, one health upgrade (+100 life) and one power upgrade (+20
		// gauge) leave 50.
		versus.addHealth();
		versus.addPower();
		Assert.Equal(new[] { life + 100, gauge + 20 }, new[] { GameConstants.getHealth(17), GameConstants.getStamina(17) });
		Assert.Equal((gauge + 20) / 2000f, versus.ownGauge.value);
		Assert.Equal("50", text("coinsLabel"));
		// A second power upgrade with 50 coins fails. Stamina is unchanged, and requiredCoinsLabel
		// reads 50 after a frame.
		versus.addPower();
		frames(0.02f);
		Assert.Equal("50", text("requiredCoinsLabel"));
		Assert.Equal(gauge + 20, GameConstants.getStamina(17));
	}

	[Fact]
	public void EnemyChangesUpAndDownWrappingAtOneAndThirteen ()
	{
		VersusMenuListener versus = openVersus(GameMode.VersusMode);
		// Stepping down from enemy 1 wraps to 13 and sets player2Character, and stepping up from
		// 13 wraps back to 1.
		versus.changeEnemyIndexDown();
		Assert.Equal("Enemy 13", versus.Ninjaplayer2Name.text);
		Assert.Same(UFE.config.characters[13], UFE.config.player2Character);
		versus.changeEnemyIndexUp();
		Assert.Equal("Enemy 1", versus.Ninjaplayer2Name.text);
		int enemyModels = 0;
		// A single Player2-tagged object must remain, so each change replaces the previous enemy
		// model.
		foreach (GameObject gameObject in EngineHost.objects) {
			enemyModels += gameObject.tag == "Player2" ? 1 : 0;
		}
		Assert.Equal(1, enemyModels);
	}

	[Fact]
	public void BackLeavesForEachModesScreen ()
	{
		// Back leads to the main menu in versus mode and removes the Player1 model. The other
		// modes return to their own menus.
		openVersus(GameMode.VersusMode).backButtonClicked();
		Assert.True(shown("MainMenu(Clone)") && !shown("VersusMenu(Clone)"));
		Assert.Null(GameObject.FindGameObjectWithTag("Player1"));
		openVersus(GameMode.KnockoutMode).backButtonClicked();
		Assert.True(shown("KnockoutModeMenu(Clone)"));
		openVersus(GameMode.MapMode).backButtonClicked();
		Assert.True(shown("MapModeMenu(Clone)"));
	}

	[Fact]
	public void WarmUpShowsBothFightersThenStartsTheFight ()
	{
		openVersus(GameMode.VersusMode).nextMatchButtonClicked();
		Assert.True(shown("WarmUpPlayersMenu(Clone)") && !shown("VersusMenu(Clone)"));
		// After 0.3 seconds the warm-up shows both fighters, with the enemy idling on clip2, the
		// header hidden and one of six level prefabs loaded.
		frames(0.3f);
		GameObject player1 = GameObject.FindGameObjectWithTag("Player1");
		Animator idle = GameObject.FindGameObjectWithTag("Player2").GetComponent<Animator>();
		Assert.Equal(8f, player1.transform.localScale.x);
		Assert.Equal("Enemy 1", text("Ninjaplayer2Name"));
		Assert.Same(UFE.config.characters[1].moves[0].basicMoves.idle.clip2, ((AnimatorOverrideController)idle.runtimeAnimatorController)["State1"]);
		Assert.Equal(40f, GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView);
		Assert.False(shown("Header"));
		Assert.True(shown("Level1(Clone)") || shown("Level2(Clone)") || shown("Level3(Clone)") || shown("Level4(Clone)") || shown("Level5(Clone)") || shown("Level6(Clone)"));

		// By five seconds the fight has begun. The camera settings change, the cut-scene camera is
		// off, ads are in the playing state with no banner, and the warm-up objects are gone.
		frames(5f);
		Camera camera = GameObject.Find("Main Camera").GetComponent<Camera>();
		Assert.Equal(UFEBridgeScript.MenuState.FIGHT, UFEBridgeScript.state);
		Assert.Equal(new[] { 16f, 10f }, new[] { camera.fieldOfView, camera.nearClipPlane });
		Assert.False(camera.GetComponent<CutSceneCamera>().enabled);
		Assert.Equal(AdConstants.States.OnPlaying, AdConstants.currentState);
		Assert.False(GameObject.Find("UI").GetComponent<AdController>().bannerShown);
		// A destroyed GameObject compares equal to null in Unity, which is how player1 == null
		// detects its removal.
		Assert.True(!shown("WarmUpPlayersMenu(Clone)") && player1 == null);
	}

	[Fact]
	public void WarmUpInStoryModeStartsTheStoryOpeningInstead ()
	{
		openVersus(GameMode.StoryMode).nextMatchButtonClicked();
		// In story mode the warm-up logs the story opening, and the bridge stays in the versus
		// menu state.
		string log = console(() => frames(5.5f));
		Assert.Contains("story mode opening", log);
		Assert.Equal(UFEBridgeScript.MenuState.VERSUS_MENU, UFEBridgeScript.state);
	}
}

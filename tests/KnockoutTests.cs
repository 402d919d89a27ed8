/*
 * Tests the knockout flow: the result menu shown after a fight, and the ladder menu that lists
 * eight rivals by how many have been knocked out. The knockout count is a saved value, set through
 * UFEGameConstants before each ladder opens. The checks read labels, button visibility, the
 * bridge's enemy index and which menus are open.
 */
using UnityEngine;
using Xunit;

public class KnockoutTests : SceneTest {

	private static KnockoutManager knockoutResult ()
	{
		// The result menu is found by its clone name. Find skips inactive objects, so the menu
		// must be active.
		return GameObject.Find("KnockoutMenu(Clone)").GetComponent<KnockoutManager>();
	}

	private static SuddenDeathTournamentScript openLadder (int knockouts)
	{
		UFEGameConstants.setKnockoutMatchNumber(knockouts);
		SuddenDeathTournamentScript ladder = open("Menus/KnockoutModeMenu").GetComponent<SuddenDeathTournamentScript>();
		// One frame step runs before any label is read.
		frames(0.02f);
		return ladder;
	}

	[Fact]
	public void WinningAKnockoutCountsItAndLeadsToTheNextLevel ()
	{
		UFE.gameMode = GameMode.KnockoutMode;
		fight(1);
		Assert.Equal(1, UFEGameConstants.getKnockoutMatchNumber());
		Assert.True(shown("nextLevelBtn") && !shown("quitBtn"));
		// The next level is expected to move the bridge to enemy 2.
		knockoutResult().playNextLevelBtnClicked();
		frames(0.02f);
		Assert.Equal(2, bridge.enemyIndex);
		knockoutResult().quitBtnClicked();
		Assert.True(shown("MainMenu(Clone)") && !shown("KnockoutMenu(Clone)") && shown("Header"));
	}

	[Fact]
	public void FightEndBranchesOnLossLastEnemyAndMode ()
	{
		UFE.gameMode = GameMode.KnockoutMode;
		// Here Enemy 1 is the winner, the count drops back to 0 and the next button stays hidden.
		fight(2);
		Assert.Equal("Enemy 1", bridge.winnerName);
		Assert.Equal(0, UFEGameConstants.getKnockoutMatchNumber());
		Assert.False(shown("nextLevelBtn"));
		// The old result menu is removed so that the lookups below find only the next one.
		Object.Destroy(knockoutResult().gameObject);

		// With enemyIndex 4, a fight(1) hides next and shows quit.
		bridge.enemyIndex = 4;
		fight(1);
		Assert.True(!shown("nextLevelBtn") && shown("quitBtn"));

		UFE.gameMode = GameMode.VersusMode;
		// A versus-mode fight ends on the main menu.
		fight(1);
		Assert.True(shown("MainMenu(Clone)"));
		Assert.Equal(1, UFEGameConstants.getKnockoutMatchNumber());
	}

	[Fact]
	public void LadderShowsKnockedOutNextAndLockedRivalsAndLeadsOn ()
	{
		SuddenDeathTournamentScript ladder = openLadder(2);
		// With 2 knockouts, rivals 0 and 1 read K.O, rival 2 reads Fight and the rest read Locked.
		// The enemy index below is 3, one past the count.
		Assert.Equal(new[] { "K.O", "K.O", "Fight", "Locked" }, new[] { ladder.playerstatus[0].text, ladder.playerstatus[1].text, ladder.playerstatus[2].text, ladder.playerstatus[7].text });
		Assert.Equal(Color.red, ladder.playerstatus[1].color);
		// Ranks run backwards: rival 0 has rank 8 and rival 7 has rank 1.
		Assert.Equal(new[] { "Enemy 1", "8", "Enemy 8", "1" }, new[] { ladder.playerNames[0].text, ladder.playerRank[0].text, ladder.playerNames[7].text, ladder.playerRank[7].text });
		Assert.Equal(new[] { "Knockout all enemies.", "2" }, new[] { ladder.message.text, ladder.totalKOTeamsLabel.text });
		Assert.Equal(3, bridge.enemyIndex);
		Assert.True(GameObject.Find("UI").GetComponent<AdController>().bannerShown);
		ladder.nextButtonClicked();
		Assert.True(shown("VersusMenu(Clone)") && !shown("KnockoutModeMenu(Clone)"));

		// A count of 8 means every rival is out, so next opens the play-again dialog, and its ok
		// resets the count to 0.
		openLadder(8).nextButtonClicked();
		Assert.Equal("you knockout all enemies, want to play again?", text("descriptionLabel"));
		GameObject.Find("AlertDialog(Clone)").GetComponent<AlertDialogManager>().okButtonClicked();
		Assert.Equal(0, UFEGameConstants.getKnockoutMatchNumber());
		Assert.True(shown("MainMenu(Clone)") && !shown("KnockoutModeMenu(Clone)"));

		openLadder(0).backButtonClicked();
		Assert.Equal(UFEBridgeScript.MenuState.MAIN_MENU, UFEBridgeScript.state);
		Assert.False(shown("KnockoutModeMenu(Clone)"));
	}

	[Fact]
	public void LadderMessagesAndItsLastFightEdge ()
	{
		Assert.Equal("Knockout all enemies.", openLadder(5).message.text);
		Assert.Equal("Congratulations!!!\n You knocked out all rivals.", openLadder(8).message.text);
		// A count of 9 goes past the eight rivals: the first status is empty and the message says
		// the player is out.
		SuddenDeathTournamentScript beyond = openLadder(9);
		Assert.Equal(new[] { string.Empty, "You are knocked out !!!" }, new[] { beyond.playerstatus[0].text, beyond.message.text });
		openLadder(7).nextButtonClicked();
		// At 7 knockouts next still opens the versus menu. Only a count of 8 asks to play again.
		Assert.True(shown("VersusMenu(Clone)") && !shown("AlertDialog(Clone)"));
	}
}

/*
 * Tests for the user profile menu on a fresh game with 200 coins and fighter 17 current. Buttons
 * "1" to "4" stand for Player17 to Player20 and for locks[0] to locks[3]. Each test drives
 * UserProfileData's click methods and checks labels, locks and GameConstants.
 */
using System;
using UnityEngine;
using Xunit;

public class ProfileTests : SceneTest {

	private static UserProfileData openProfile ()
	{
		open("Menus/UserProfileMenu");
		frames(0.02f);
		return UserProfileData.Share;
	}

	[Fact]
	public void ProfileShowsNameUnlockedFightersAndCurrentFighterIdling ()
	{
		PlayerPrefs.SetString("playerName", "Ann");
		GameConstants.unlockItem("Player19");
		GameConstants.saveCurrentPlayer(18);
		UserProfileData profile = openProfile();
		Assert.Equal(new[] { "Ann", "200" }, new[] { text("nameLabel"), text("coinsLabel") });
		// Player17 is free and Player19 was unlocked above, so only locks[1] and locks[3] show.
		Assert.Equal(new[] { false, true, false, true }, new[] { shown("locks[0]"), shown("locks[1]"), shown("locks[2]"), shown("locks[3]") });
		Animator animator = profile.Player.GetComponent<Animator>();
		// Fighter index 18 loads model "2", since index = name + 16, and it idles in State1 with
		// its idle clip1.
		Assert.Equal("2(Clone)", profile.Player.name);
		Assert.Equal("State1", animator.stateName);
		Assert.Same(UFE.config.characters[18].moves[0].basicMoves.idle.clip1, ((AnimatorOverrideController)animator.runtimeAnimatorController)["State1"]);
	}

	[Fact]
	public void PickingALockedFighterOffersItsPriceAndAnUnlockedOneOk ()
	{
		UserProfileData profile = openProfile();
		profile.ItemButtonClicked(GameObject.Find("3"));
		Assert.True(shown("buyButton") && !shown("okButton"));
		Assert.Equal("150", text("itemCost"));
		profile.ItemButtonClicked(GameObject.Find("1"));
		Assert.True(shown("okButton") && !shown("buyButton"));
	}

	[Fact]
	public void BuyingPaysWhenCoinsAreEnoughAndChangesNothingOtherwise ()
	{
		UserProfileData profile = openProfile();
		profile.ItemButtonClicked(GameObject.Find("2"));
		// Fighter "2" costs 100, so coins drop from 200 to 100 and Player18 unlocks.
		profile.unlockItem();
		Assert.Equal("bought successfully", text("status"));
		Assert.Equal("100", text("coinsLabel"));
		Assert.True(GameConstants.isItemUnlocked("Player18") && !shown("locks[1]") && shown("okButton"));

		profile.ItemButtonClicked(GameObject.Find("4"));
		// Fighter "4" costs more than the 100 left, so coins, unlock state and lock stay
		// unchanged.
		profile.unlockItem();
		Assert.Equal("not enough Coins", text("status"));
		Assert.Equal(100, GameConstants.getCoins());
		Assert.True(!GameConstants.isItemUnlocked("Player20") && shown("locks[3]"));
	}

	[Fact]
	public void RewardedAdUnlocksThePickedFighter ()
	{
		UserProfileData profile = openProfile();
		profile.ItemButtonClicked(GameObject.Find("4"));
		profile.unlockItemThroughAdd();
		Assert.True(GameConstants.isItemUnlocked("Player20") && !shown("locks[3]") && shown("okButton"));
		// The ad unlock leaves the 200 coins untouched.
		Assert.Equal(200, GameConstants.getCoins());
	}

	[Fact]
	public void OkSavesNameAndFighterChangesAvatarAndReturnsToMainMenu ()
	{
		UserProfileData profile = openProfile();
		GameObject.Find("nameLabel").GetComponent<UnityEngine.UI.Text>().text = "Bob";
		profile.ItemButtonClicked(GameObject.Find("2"));
		// OK stores the typed name as both the player name and the temporary name, saves index 18
		// and sets the header avatar to sprite "2".
		profile.okBtnClicked();
		Assert.Equal(new[] { "Bob", "Bob" }, new[] { GameConstants.getPlayerName(), GameConstants.getTempPlayerName() });
		Assert.Equal(18, GameConstants.getCurrentPlayer());
		Assert.Equal("2", HeaderMenuListener.Share.avatar.sprite.name);
		// The main menu appears between 0.9 and 1.1 seconds after OK and replaces the profile
		// menu.
		frames(0.9f);
		Assert.False(shown("MainMenu(Clone)"));
		frames(0.2f);
		Assert.True(shown("MainMenu(Clone)") && !shown("UserProfileMenu(Clone)"));
	}

	[Fact]
	public void OkWithEmptyNameAndNoButtonKeepsBothAndANonNumberButtonFails ()
	{
		PlayerPrefs.SetString("playerName", "Ann");
		UserProfileData profile = openProfile();
		GameObject.Find("nameLabel").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
		// An empty name keeps the saved one, and with no fighter picked the current fighter stays
		// 17.
		profile.okBtnClicked();
		Assert.Equal("Ann", GameConstants.getPlayerName());
		Assert.Equal(17, GameConstants.getCurrentPlayer());
		frames(1.1f);
		Assert.True(shown("MainMenu(Clone)"));
		// The button's name is read as a number, so a name like "x" throws FormatException.
		Assert.Throws<FormatException>(() => profile.ItemButtonClicked(new GameObject("x")));
	}

	[Fact]
	public void OnlyTheFreeFighterIsUnlockedAndUnsetHealthIsTheCharacters ()
	{
		GameConstants.unlockLimitedItems();
		Assert.Equal(new[] { true, false }, new[] { GameConstants.isItemUnlocked("Player17"), GameConstants.isItemUnlocked("Player18") });
		// With nothing saved, health and stamina fall back to the character's lifePoints and
		// maxGaugePoints. A saved value replaces them.
		Assert.Equal(UFE.config.characters[18].lifePoints, GameConstants.getHealth(18));
		Assert.Equal(UFE.config.characters[18].maxGaugePoints, GameConstants.getStamina(18));
		GameConstants.setHealth(18, 3000);
		Assert.Equal(3000, GameConstants.getHealth(18));
	}
}

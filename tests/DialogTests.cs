/*
 * Tests the three pop-up dialogs built from their prefabs. Each test sets the static fields a
 * dialog reads, opens a copy, checks its labels and which buttons are visible, then clicks a
 * button and checks that the copy is gone or that a handler ran. The confirm handlers hang on a
 * static event, so they are added on the type and not on one dialog.
 */
using UnityEngine;
using Xunit;

public class DialogTests : SceneTest {

	[Fact]
	public void AlertDialogShowsTextKeepsCloseOnlyWhenEnabledAndRunsHandlersOnOk ()
	{
		int confirmed = 0;
		AlertDialogManager.descriptionText = "Sure?";
		AlertDialogManager.enableCloseButton = true;
		AlertDialogManager.AlertDialogConfirmButtonClicked += () => confirmed++;
		AlertDialogManager dialog = open("SubMenus/AlertDialog").GetComponent<AlertDialogManager>();
		Assert.Equal("Sure?", text("descriptionLabel"));
		Assert.True(shown("closeButton"));
		dialog.closeButtonClicked();
		// Instantiate names each copy after its prefab with a "(Clone)" suffix, so this checks
		// that the close click removed the copy.
		Assert.False(shown("AlertDialog(Clone)"));

		AlertDialogManager.enableCloseButton = false;
		dialog = open("SubMenus/AlertDialog").GetComponent<AlertDialogManager>();
		Assert.False(shown("closeButton"));
		AlertDialogManager.AlertDialogConfirmButtonClicked += () => confirmed += 10;
		dialog.okButtonClicked();
		// The expected value is 10, not 11, so the first handler, added before the close above, no
		// longer runs on this ok.
		Assert.Equal(10, confirmed);
		Assert.False(shown("AlertDialog(Clone)"));

		AlertDialogManager.AlertDialogConfirmButtonClicked += () => confirmed += 100;
		open("SubMenus/AlertDialog").GetComponent<AlertDialogManager>().okButtonClicked();
		// 110 is 10 + 100: the +10 handler ran on the earlier ok and does not run again here, and
		// only the +100 handler adds to the total.
		Assert.Equal(110, confirmed);
	}

	[Fact]
	public void CoinsDialogShowsMissingCoinsAsksForRewardedAdAndCloses ()
	{
		CoinsAlertDialog.requiredCoins = 30;
		CoinsAlertDialog dialog = open("SubMenus/CoinsAlertDialog").GetComponent<CoinsAlertDialog>();
		// The label is read only after one 0.02 s frame step.
		frames(0.02f);
		Assert.Equal("30", text("requiredCoinsLabel"));
		// The state is set to OnPlaying first, so a switch to OnRewarded can only come from the
		// click.
		AdConstants.currentState = AdConstants.States.OnPlaying;
		dialog.WatchVideoAdsClicked();
		Assert.Equal(AdConstants.States.OnRewarded, AdConstants.currentState);
		Assert.False(shown("CoinsAlertDialog(Clone)"));
		open("SubMenus/CoinsAlertDialog").GetComponent<CoinsAlertDialog>().exitButton();
		Assert.False(shown("CoinsAlertDialog(Clone)"));
	}

	[Fact]
	public void KnockoutSummaryShowsItsTextAndOkCloses ()
	{
		KnockoutSummaryManager.descriptionText = "Round won";
		KnockoutSummaryManager summary = open("SubMenus/KnockoutSummary").GetComponent<KnockoutSummaryManager>();
		Assert.Equal("Round won", text("descriptionLabel"));
		summary.okButtonClicked();
		Assert.False(shown("KnockoutSummary(Clone)"));
	}
}

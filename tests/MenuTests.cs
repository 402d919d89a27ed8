/*
 * Tests for the sliding "more games" menu, the store-link button and the follow camera. The
 * sliding menu is assembled in code, then driven through its click methods while frames advances
 * time.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {

	private static MoreGamesSlidingMenuManager spawnSlidingMenu ()
	{
		return spawn(() => {
			GameObject root = new GameObject("MoreGames");
			MoreGamesSlidingMenuManager menu = root.AddComponent<MoreGamesSlidingMenuManager>();
			menu.slidingBackground = child("slidingBackground", root);
			menu.transparentBackgroudImage = child("transparentBackgroudImage", root);
			menu.facebookButton = child("facebookButton", root);
			menu.rateUsButton = child("rateUsButton", root);
			return root;
		}).GetComponent<MoreGamesSlidingMenuManager>();
	}

	[Fact]
	public void SlidingMenuStartsClosedOpensFrozenWithItsButtonsAndCloses ()
	{
		MoreGamesSlidingMenuManager menu = spawnSlidingMenu();
		frames(0.02f);
		Assert.Equal(-334.9f, menu.slidingBackground.transform.localPosition.x);
		menu.knobArrowButtonClicked();
		// Opening freezes the game with a time scale of zero and shows the transparent backdrop.
		Assert.True(Time.timeScale == 0 && menu.transparentBackgroudImage.activeSelf);
		// The buttons are still hidden at 0.5 seconds and are shown by 0.8.
		frames(0.5f);
		Assert.False(menu.rateUsButton.activeSelf);
		frames(0.3f);
		Assert.True(menu.rateUsButton.activeSelf && menu.facebookButton.activeSelf);
		Assert.Equal(28.18f, menu.slidingBackground.transform.localPosition.x);
		// A second click closes the menu, restores a time scale of one and hides the buttons and
		// the backdrop.
		menu.knobArrowButtonClicked();
		Assert.True(Time.timeScale == 1 && !menu.rateUsButton.activeSelf && !menu.transparentBackgroudImage.activeSelf);
	}

	[Fact]
	public void SlidingMenuHidesTheMatchJoystickAndRateUsRecordsAndOpensTheStore ()
	{
		GameObject joystick = null;
		// The MobileJoystick-tagged object is made in the load callback. Opening the menu
		// deactivates it, and destroying the menu reactivates it.
		EngineHost.LoadScene("Football_Match", () => {
			joystick = new GameObject("Joystick");
			joystick.tag = "MobileJoystick";
		});
		MoreGamesSlidingMenuManager menu = spawnSlidingMenu();
		menu.knobArrowButtonClicked();
		Assert.False(joystick.activeSelf);
		// console swaps Console.Out during the call, so the store URL is read from the logged
		// OpenURL line.
		string log = console(menu.rateusButtonClicked);
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=", log);
		Assert.Equal(1, PlayerPrefs.GetInt("USER_RATED_APP"));
		Object.Destroy(menu.gameObject);
		Assert.True(joystick.activeSelf);
	}

	[Fact]
	public void OpenUrlButtonOpensTheStorePageOfItsId ()
	{
		OpenUrlOnButtonClick button = new GameObject("Link").AddComponent<OpenUrlOnButtonClick>();
		button.androidURL = "game.id";
		// SendMessage calls OnClick by name, and the URL is the store prefix followed by
		// androidURL.
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=game.id", console(() => button.gameObject.SendMessage("OnClick")));
	}

	[Fact]
	public void SmoothFollowPutsTheCameraBehindAndAboveItsTargetLookingAtIt ()
	{
		GameObject target = new GameObject("Target");
		target.transform.position = new Vector3(2, 1, 0);
		target.transform.eulerAngles = new Vector3(0, 90, 0);
		SmoothFollow follow = new GameObject("Camera").AddComponent<SmoothFollow>();
		follow.target = target.transform;
		// With the target at (2,1,0) facing +x, the camera ends 10 units behind and 5 above. Its
		// pitch is therefore atan(5/10) = 26.57 degrees, and its yaw is the target's 90.
		frames(6f);
		Vector3 position = follow.transform.position, angles = follow.transform.eulerAngles;
		Assert.Equal(new[] { -8f, 6f, 0f }, new[] { position.x, position.y, position.z }, new Tolerance());
		Assert.Equal(new[] { 26.57f, 90f, 0f }, new[] { angles.x, angles.y, angles.z }, new Tolerance());
	}

	private class Tolerance : System.Collections.Generic.IEqualityComparer<float> {
		/// <summary>
		/// Values match within 0.01 or one full turn apart, so an angle of 360 matches 0.
		/// </summary>
		public bool Equals (float a, float b) { return System.Math.Abs(a - b) < 0.01f || System.Math.Abs(System.Math.Abs(a - b) - 360) < 0.01f; }
		public int GetHashCode (float value) { return 0; }
	}
}

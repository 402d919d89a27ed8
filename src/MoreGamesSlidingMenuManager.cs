/*
 * Drives a slide-out side menu that pauses the game while it is open. openSlidingMenu and
 * closeSlidingMenu set Time.timeScale and the dimming overlay, toggle the on-screen joystick in
 * the Football_Match scene, and tween the panel in or out. When the open tween completes it calls
 * displayOtherButtons, which pops in the two extra buttons. Awake closes the menu instantly, so
 * each scene starts with it hidden.
 */
using UnityEngine;

public class MoreGamesSlidingMenuManager : MonoBehaviour {

	public	GameObject	slidingBackground;
	public	GameObject	transparentBackgroudImage;
	public	GameObject	facebookButton;
	public	GameObject	rateUsButton;

	private	bool		isMenuOpen;
	private GameObject joystick;

	void Awake ()
	{	
		Debug.Log ("--->>> " + Application.loadedLevelName);

		if (Application.loadedLevelName.Equals ("Football_Match")) {
			// joystick is looked up only in Football_Match, and every later use checks the same
			// scene name before touching it.
			joystick = GameObject.FindGameObjectWithTag ("MobileJoystick");
		}
		
		facebookButton.SetActive (false);
		rateUsButton.SetActive (false);
		closeSlidingMenu (false);
	}

	void Start ()
	{	
	}

	public void knobArrowButtonClicked ()
	{
		if (isMenuOpen) {
			closeSlidingMenu (true);
		} else {
			openSlidingMenu (true);
		}
	}

	public void facebookButtonClicked ()
	{
	}

	public void rateusButtonClicked ()
	{	
		ControllerScript.hasUserRatedApp ();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.cyvetor.play.real.basketball.games.league");
	}

	private void openSlidingMenu (bool animated)
	{	
		// A timescale of 0 freezes gameplay, so each tween here passes ignoretimescale to keep
		// animating while paused.
		Time.timeScale = 0;
		isMenuOpen = true;
		transparentBackgroudImage.SetActive (true);
		float animationTime = 0.7f;
		if (animated == false) {
			animationTime = 0f;
		}
		iTween.MoveTo (slidingBackground, iTween.Hash (
				"x", 28.18f,
				"y", 0,
				"z", 0,
				"Time", animationTime,
				"isLocal", true,
				"EaseType", "easeOutBounce",
				"oncomplete", "displayOtherButtons",
				"oncompletetarget", gameObject,
				"ignoretimescale", true
		)
	);
		if (Application.loadedLevelName.Equals ("Football_Match")) {
			joystick.SetActive (false);
		}
	}
	
	private void closeSlidingMenu (bool animated)
	{	
		Time.timeScale = 1;
		isMenuOpen = false;
		transparentBackgroudImage.SetActive (false);
		// The extra buttons hide at once, so they reappear only through displayOtherButtons after
		// the next full open.
		facebookButton.SetActive (false);
		rateUsButton.SetActive (false);
		float animationTime = 0.7f;
		if (animated == false) {
			// A false animated flag gives zero duration, which jumps straight to the closed
			// position, as Awake needs.
			animationTime = 0;
		}
		iTween.MoveTo (slidingBackground, iTween.Hash (
				"x", -334.9f,
				"y", 0,
				"z", 0,
				"Time", animationTime,
				"isLocal", true,
				"EaseType", "easeOutBounce",
				"ignoretimescale", true
		)
	);
		if (Application.loadedLevelName.Equals ("Football_Match")) {
			joystick.SetActive (true);
		}
	}

	private void displayOtherButtons ()
	{	
		facebookButton.SetActive (true);
		rateUsButton.SetActive (true);
		iTween.ScaleFrom (facebookButton, iTween.Hash (
				"x", 0,
				"y", 0,
				"z", 0,
				"Time", 0.6f,
				"isLocal", true,
				"ignoretimescale", true));
		
		iTween.ScaleFrom (rateUsButton, iTween.Hash (
				"x", 0,
				"y", 0,
				"z", 0,
				"Time", 0.6f,
				"isLocal", true,
				"ignoretimescale", true));
	}

	/// <summary>
	/// Brings the joystick back if the menu is destroyed while open, since opening had hidden it.
	/// </summary>
	void OnDestroy ()
	{
		if (Application.loadedLevelName.Equals ("Football_Match")) {
			joystick.SetActive (true);
		}
	}
}

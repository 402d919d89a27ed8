/*
 * Keeps one scene-wide instance that shows blood overlays when a player is hit. The display
 * methods wait 0.2 seconds, activate an overlay and fade it to half alpha over 0.7 seconds.
 * iTween's oncomplete then calls the matching hide method, which snaps alpha to zero and
 * deactivates the overlay. The low-power overlay is only switched on and off.
 */
using UnityEngine;

public class InGameEffectsMenuManager : MonoBehaviour {
	#region Static references
	private static InGameEffectsMenuManager mInstance = null;
	public static InGameEffectsMenuManager instance
	{
		get
		{
			return mInstance;
		}
	}	
	#endregion
	public GameObject ownPlayerBlood;
	public GameObject opponentPlayerBlood;
	public GameObject ownPlayerLowPowerBlood;

	/// <summary>
	/// A later copy destroys its whole GameObject, so the first instance is never replaced.
	/// </summary>
	public void Awake() {
		if (mInstance == null) {
			mInstance = this;
		} else {
			Debug.Log ("DESTROY");
			Destroy (gameObject);
		}
	}

	// Use this for initialization
	void Start () {
	
	}


	#region menu Eff
        public void displayOwnPlayerBoold()
        {
		// Invoke finds the method by its string name, so renaming showOwnPlayerBoold stops this
		// delay from calling anything.
		Invoke ("showOwnPlayerBoold", 0.2f);
        }
	void showOwnPlayerBoold()
	{
		ownPlayerBlood.SetActive (true);
		iTween.FadeTo(ownPlayerBlood, iTween.Hash("alpha", 0.5f, "Time", 0.7f, "oncompletetarget", gameObject, "oncomplete", "hideOwnPlayerBoold"));
	}
	void hideOwnPlayerBoold()
	{
		iTween.FadeTo (ownPlayerBlood, iTween.Hash ("alpha", 0, "Time", 0f));
		ownPlayerBlood.SetActive (false);

	}

        public void displayOpponentPlayerBoold()
        {
		Invoke ("showOpponentPlayerBoold", 0.2f);
        }
	void showOpponentPlayerBoold()
	{
		opponentPlayerBlood.SetActive (true);
		iTween.FadeTo(opponentPlayerBlood, iTween.Hash("alpha", 0.5f, "Time", 0.7f, "oncompletetarget", gameObject, "oncomplete", "hideOpponentPlayerBoold"));

	}
	void hideOpponentPlayerBoold()
	{
		iTween.FadeTo (opponentPlayerBlood, iTween.Hash ("alpha", 0, "Time", 0f));
		opponentPlayerBlood.SetActive (false);

	}

	public void displayOwnLowPowerSprite()
	{
		ownPlayerLowPowerBlood.SetActive (true);
	}
	public void hideOwnLowPowerSprite()
	{
		ownPlayerLowPowerBlood.SetActive (false);
	}

	#endregion
}

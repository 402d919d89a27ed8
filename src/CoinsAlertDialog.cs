/*
 * Shows the static requiredCoins value in the label on start. The video button sets the ad state
 * to OnRewarded and tells the UI-tagged AdController to act on it. Both buttons destroy the whole
 * dialog hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsAlertDialog : MonoBehaviour {
	public static int requiredCoins;
	public Text requiredCoinsLabel;
	// Use this for initialization
	void Start () {
		requiredCoinsLabel.text=string.Empty+requiredCoins;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void WatchVideoAdsClicked()
	{
		GameObject GO=GameObject.FindGameObjectWithTag("UI");
		if(GO!=null)
		{
			AdConstants.currentState=AdConstants.States.OnRewarded;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ChangeState();
			
		}

		Destroy(transform.root.gameObject);
	}
	public void exitButton()
	{
		Destroy(transform.root.gameObject);
	}
}

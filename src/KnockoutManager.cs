/*
 * Sets up the knockout result screen's buttons from who won and which enemy was fought, and routes
 * the clicks back to UFEBridgeScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class KnockoutManager : MonoBehaviour {

	public GameObject resumeBtn;
	public GameObject quitBtn;
	public GameObject nextLevelBtn;

	// Use this for initialization
	void Start () {

		// A loss hides Next and leaves Quit as the scene set it. A win against any enemyIndex but
		// 4 shows Next and hides Quit. A win at enemyIndex 4 shows only Quit.
		if(UFEBridgeScript.instance.winnerName != GameConstants.getPlayerName()){
			nextLevelBtn.SetActive(false);
		}else if(UFEBridgeScript.instance.enemyIndex != 4){
			nextLevelBtn.SetActive(true);
			quitBtn.SetActive(false);
		}else{
			nextLevelBtn.SetActive(false);
			quitBtn.SetActive(true);
		}

	}

	// Update is called once per frame
	void Update () {
	}

	public void restartBtnClicked ()
	{
	}


	public void playNextLevelBtnClicked ()
	{	
		UFEBridgeScript.instance.enemyIndex = UFEGameConstants.getKnockoutMatchNumber();
		UFEBridgeScript.instance.GoToKnockoutModeScreen();
	}

	public void quitBtnClicked ()
	{	
		UFEBridgeScript.instance.mainMenuCalled();
		Destroy(transform.root.gameObject);
	}

}

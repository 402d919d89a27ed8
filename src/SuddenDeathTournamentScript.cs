/*
 * Builds the knockout-ladder screen from the saved knockout match number. It sets the bridge's
 * next enemy index and fills each slot's name and rank. Earlier slots are marked K.O, the current
 * one Fight and later ones Locked. The buttons return to the main menu, open the versus menu for
 * the next match, or offer a restart once eight are won.
 */
using UnityEngine;
using UnityEngine.UI;

public class SuddenDeathTournamentScript : MonoBehaviour {
	public GameObject[] locked;
	public Text[] playerNames;
	public Text[] playerRank;
	public Text[] playerstatus;
	public Text message;
	public Text totalKOTeamsLabel;
	public Font bloodyFonts;
	public GameObject[] Players;
	public GameObject nextBtn;
	// Use this for initialization
	void Start () {
		UFEBridgeScript.instance.enemyIndex = UFEGameConstants.getKnockoutMatchNumber() + 1;	//incrementing to next match id
		Debug.Log("asd:"+(UFEBridgeScript.instance.enemyIndex));
		totalKOTeamsLabel.text=string.Empty+UFEGameConstants.getKnockoutMatchNumber();
		if(AdConstants.shouldBannerShowInMatch==1)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ShowBannerAd();
		}
		// The table is filled only when the saved number does not exceed the slot count.
		// playerNames, playerRank and playerstatus each need at least Players.Length entries.
		if(UFEGameConstants.getKnockoutMatchNumber()<=Players.Length){
			Debug.Log(Players.Length);
			for(int i=0;i<= (Players.Length-1);i++){
				// Names start at index 1 of the configured characters, and ranks count down: with
				// 8 slots, slot 0 shows 8 and slot 7 shows 1.
				playerNames[i].text=UFE.config.characters[i+1].characterName;
				playerRank[i].text = string.Empty + (Players.Length - i);
			}
			for(int i=0;i<= (Players.Length-1);i++){
				if(UFEGameConstants.getKnockoutMatchNumber()>= 0){
					// Example: with number 3, slots 0 to 2 show K.O, slot 3 shows Fight and slots
					// 4 onward show Locked.
					if(i<UFEGameConstants.getKnockoutMatchNumber()){
						playerstatus[i].text="K.O";
						playerstatus[i].fontSize=25;
						playerstatus[i].color=Color.red;
						playerstatus[i].font=bloodyFonts;
					}else if(i==UFEGameConstants.getKnockoutMatchNumber()){
						playerstatus[i].fontSize=20;
						playerstatus[i].color=Color.green;
						playerstatus[i].text="Fight";
					}else{
						playerstatus[i].fontSize = 18;
						playerstatus[i].color=Color.gray;
						playerstatus[i].text="Locked";
					}
				}
			}
		}
		// enemyIndex 9 means all eight rivals are knocked out; below it the ladder is still running,
		// anything higher shows the knocked-out message.
		if(UFEBridgeScript.instance.enemyIndex==9){
			message.text="Congratulations!!!\n You knocked out all rivals.";
		}
		else if(UFEBridgeScript.instance.enemyIndex < 9){
			message.text="Knockout all enemies.";
		}
		else{
			message.text="You are knocked out !!!";
		}

		UFEBridgeScript.instance.HeaderMenu.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void backButtonClicked()
	{
		UFEBridgeScript.state = UFEBridgeScript.MenuState.MAIN_MENU;
		Instantiate (Resources.Load("Menus/MainMenu"));
		Destroy(transform.root.gameObject);	
		
	}
	public void nextButtonClicked()
	{	Debug.Log("////nextButtonClicked");
		// At eight knockouts the ladder is finished, so an alert offering a replay opens instead
		// of another match.
		if(UFEGameConstants.getKnockoutMatchNumber()<8)
		{
			Debug.Log("////nextButtonClicked1");
			Instantiate(Resources.Load("SubMenus/VersusMenu"));
			Destroy(transform.root.gameObject);	
			
		}
		else{
			Debug.Log("////nextButtonClicked2");
			// The handler is added each time this branch runs; the dialog's OK or close removes it.
			AlertDialogManager.AlertDialogConfirmButtonClicked+=AlertDialogConfirmButtonClicked;
			AlertDialogManager.descriptionText="you knockout all enemies, want to play again?";
			AlertDialogManager.enableCloseButton=true;
			AlertDialogManager.shouldShowCoinWidget=false;
			Instantiate(Resources.Load("SubMenus/AlertDialog"));
			
		
		}
		
	}
	/// <summary>
	/// Runs on the alert's confirm event. It resets the saved knockout count to zero before
	/// returning to the main menu, so the next ladder starts at slot 0.
	/// </summary>
	void AlertDialogConfirmButtonClicked()
	{
		UFEGameConstants.setKnockoutMatchNumber(0);
		restartSuddenDeathTournament();
	}
	private void restartSuddenDeathTournament()
	{
		UFEBridgeScript.instance.mainMenuCalled();
		Destroy(transform.root.gameObject);
		
	}
	
}

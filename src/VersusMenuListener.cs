/*
 * Builds the versus screen shown before a fight. Awake picks the enemy index from the game mode
 * and has UFEBridgeScript create both fighters. It then copies the saved health and stamina onto
 * player 1, raises the enemy's life in map and knockout modes, and shows all four values on
 * sliders. The upgrade buttons spend coins to raise player 1's stats and save them. Back returns
 * to the mode's menu, and next opens the warm-up menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class VersusMenuListener : MonoBehaviour {

	public	Text NinjaPlayer1Name;
	public 	Text Ninjaplayer2Name;
	public GameObject instruction;
	public Text instructionText;



	public CharacterInfoEditor.CharacterInfo myInfo;

	public Slider ownhealth;
	public Slider enemyHealth;

	public Slider ownGauge;
	public Slider enemyGauge;

	void Awake () 
	{
		NinjaPlayer1Name.text = GameConstants.getTempPlayerName();
		UFEBridgeScript.instance.setCameraToInitialPosition();
		UFEBridgeScript.state = UFEBridgeScript.MenuState.VERSUS_MENU;

		if(UFE.gameMode == GameMode.KnockoutMode){
			UFEBridgeScript.instance.enemyIndex = UFEBridgeScript.instance.enemyIndex;
		} else if (UFE.gameMode == GameMode.MapMode){
			// Map levels cycle over enemies 1 to 13: level 14 gives 1, and level 13 gives 0, which
			// becomes 13.
			UFEBridgeScript.instance.enemyIndex = GameConstants.MapLevelNo % 13  ;
			if(UFEBridgeScript.instance.enemyIndex==0){
				UFEBridgeScript.instance.enemyIndex =13;
			}
			Debug.Log("Enemy Index:" + UFEBridgeScript.instance.enemyIndex);

		} else {
			
			// Any other mode faces enemy 1.
			UFEBridgeScript.instance.enemyIndex =1;
		}
		
		// The stat assignments below rely on selectMyPlayer to set player1Character again after
		// this clearing.
		UFE.config.player1Character = null;
		UFE.config.player2Character = null;
		
		UFEBridgeScript.instance.selectMyPlayer();	

		UFEBridgeScript.instance.InstantiateEnemy();

		Ninjaplayer2Name.text = UFEBridgeScript.instance.enemyName;
		
		UFE.config.player1Character.lifePoints = GameConstants.getHealth(GameConstants.getCurrentPlayer ());
		UFE.config.player1Character.maxGaugePoints = GameConstants.getStamina(GameConstants.getCurrentPlayer ());

		if(UFE.gameMode != GameMode.KnockoutMode && UFE.gameMode != GameMode.MapMode){
			instructionText.text = "VERSUS MENU";
		}


		myInfo = UFE.config.player1Character;
		UFE.config.player1Character = myInfo;

		// Each slider shows a fraction of a fixed cap, 5000 life or 2000 gauge; for example, 2500
		// life shows as 0.5.
		ownhealth.value = myInfo.lifePoints/5000f;
		ownGauge.value = myInfo.maxGaugePoints/2000f;
		
		// In map mode, level 5 gives the enemy 1200 + 120 × 5 = 1800 life. In knockout mode, a
		// match number of 2 gives 1000 + 300 × 3 = 1900. The value is written into the shared
		// character config entry.
		if(UFE.gameMode == GameMode.MapMode){
			//To create a life at enemy according to level
			UFE.config.characters[UFEBridgeScript.instance.enemyIndex].lifePoints =   1200 + 120 * GameConstants.MapLevelNo;
		
		}  else if(UFE.gameMode == GameMode.KnockoutMode){
			//To create a life at enemy according to level
			UFE.config.characters[UFEBridgeScript.instance.enemyIndex].lifePoints =  1000 + (300 * (UFEGameConstants.getKnockoutMatchNumber()+1) );
			
		}  

		enemyHealth.value = UFE.config.characters[UFEBridgeScript.instance.enemyIndex].lifePoints/5000f;
		enemyGauge.value = UFE.config.characters[UFEBridgeScript.instance.enemyIndex].maxGaugePoints/2000f;
	}


	public void backButtonClicked ()
	{
		Debug.Log("/////////////////////backButtonClicked");
		// Each listed mode returns to its own menu and removes both tagged fighters; any other
		// mode only closes this screen.
		if(UFE.gameMode == GameMode.VersusMode){
			UFEBridgeScript.instance.mainMenuCalled();
			Destroy(GameObject.FindGameObjectWithTag("Player1"));
			Destroy(GameObject.FindGameObjectWithTag("Player2"));
		}
		else if(UFE.gameMode == GameMode.KnockoutMode){
			UFEBridgeScript.instance.GoToKnockoutModeScreen();
			Destroy(GameObject.FindGameObjectWithTag("Player1"));
			Destroy(GameObject.FindGameObjectWithTag("Player2"));
		}else if(UFE.gameMode == GameMode.MapMode){
			UFEBridgeScript.instance.GoToMapModeScreen();
			Destroy(GameObject.FindGameObjectWithTag("Player1"));
			Destroy(GameObject.FindGameObjectWithTag("Player2"));
		}  
		
		Destroy(transform.root.gameObject);
		
	}
	
	public void nextMatchButtonClicked ()
	{	  
		Instantiate(Resources.Load ("SubMenus/WarmUpPlayersMenu"));
		Destroy(transform.root.gameObject);	
	}
	
	public void changeEnemyIndexUp ()
	{	
		UFEBridgeScript.instance.enemyChangeIndexUp();
		Ninjaplayer2Name.text = UFEBridgeScript.instance.enemyName;
	}
	
	public void changeEnemyIndexDown ()
	{	
		UFEBridgeScript.instance.enemyChangeIndexDown();
		Ninjaplayer2Name.text = UFEBridgeScript.instance.enemyName;
	}

	private void randomEnemyCountry ()
	{	
		int enemyNumber = Random.Range(1, ControllerScript.getArrayOfTeams().Length);
	}

	// UPGRADE UI
	public void addHealth(){
		// Each health purchase costs 50 coins for +100 life, up to 5000. The new value is saved
		// for the current player and the header's coin display is refreshed.
		if(ownhealth.value < 1){
			if(GameConstants.getCoins ()>=50 && UFE.config.player1Character.lifePoints<5000){		
				
				UFE.config.player1Character.lifePoints += 100;
				GameConstants.setHealth (GameConstants.getCurrentPlayer (), UFE.config.player1Character.lifePoints);
				
				GameConstants.updateCoins(GameConstants.getCoins ()-50);
				GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
				
				ownhealth.value = myInfo.lifePoints/5000f;
			} else {
				// With too few coins or life already at the cap, the coin dialog opens.
				// requiredCoins is 50 minus the balance, so 30 coins gives 20.
				Object.Instantiate (Resources.Load ("SubMenus/CoinsAlertDialog"));
				CoinsAlertDialog.requiredCoins = 50 - GameConstants.getCoins();
			}
		}
		
		
	}
	
	
	public void addPower(){
		// Power costs 100 coins for +20 gauge, up to 2000, and follows the same flow as addHealth.
		if(ownGauge.value < 1){
			if(GameConstants.getCoins ()>=100 && UFE.config.player1Character.maxGaugePoints < 2000){
				
				UFE.config.player1Character.maxGaugePoints += 20;
				GameConstants.setStamina (GameConstants.getCurrentPlayer (), UFE.config.player1Character.maxGaugePoints);
				
				GameConstants.updateCoins(GameConstants.getCoins ()-100);
				GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
				
				ownGauge.value = myInfo.maxGaugePoints/2000f;
			}else {
				Object.Instantiate (Resources.Load ("SubMenus/CoinsAlertDialog"));
				CoinsAlertDialog.requiredCoins = 100 - GameConstants.getCoins();
			}
		}
	}
}

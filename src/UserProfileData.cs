/*
 * Drives a character-selection menu. It shows the saved player name, removes lock icons for
 * unlocked characters and previews the chosen character model playing its idle clip. Button
 * numbers map to stored player ids by adding 16, so button 1 is Player17, and itemPrice and locks
 * are indexed by button number minus one. ItemButtonClicked sets buttonNumber, which unlockItem,
 * unlockItemThroughAdd and okBtnClicked then read, so a character button must be pressed before
 * buying. Share holds the most recently awakened instance.
 */
using UnityEngine;
using UnityEngine.UI; 
   
public class UserProfileData : MonoBehaviour { 
	 
	public Text nameLabel; 
	public Text ageLabel; 
	public Text status;
	public Text itemCost;

	public GameObject okButton;
	public GameObject buyButton;
	public GameObject PlayerPostion;
	public GameObject Player;

	private string itemName;
	public int buttonNumber; 
	public enum customPlayerMenuState
	{
		NONE,
		SKIN_MENU,
		SHIRT_MENU,
		BAND_MENU,
		TROUSER_MENU,
		BELT_MENU,
		HAIR_MENU
	}
	public Material bg;
	public Material ground;
	public Material sky;
	public GameObject[] locks;
	private string name;
	private int age;
   	private AnimatorOverrideController overrideController;
	public static customPlayerMenuState customMenuState;
	public GameObject closeBtn;
	private string[] arrayOfTeamLogo;
	private Transform mainCamera;
	private Vector3 camInit;
	Vector3 camFace;
	Vector3 camShirt;
	Vector3 camLegs;
	public static UserProfileData Share;
	int indexOfTeam1 = 1;
	void Awake()
	{
		Share = this;
	}
        
	void Start() 
	{ 
		
		HeaderMenuListener.Share.ChangeAvatar();
		mainCamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
		camInit = mainCamera.transform.position;
		camFace = new Vector3(-1.5f, 8, -15);
		camShirt = new Vector3(-1.5f, 7, -15);
		camLegs  = new Vector3(-1.5f, 4, -15); 
		nameLabel.text = GameConstants.getPlayerName (); 

		status.text = string.Empty;
		buyButton.SetActive (false);
		okButton.SetActive (true);
		GameConstants.unlockLimitedItems();
		// locks[i] stands for stored id Player(i+17), so the lock icon of each unlocked character
		// is destroyed.
		for (int i = 0; i < locks.Length; i++) 
		{ 
			if (GameConstants.isItemUnlocked("Player"+(i+17))) { 
				Destroy(locks[i].gameObject); 
			}
		}
		// The saved current player is a stored id; subtracting 16 gives the prefab number under
		// Players. For example, id 18 loads Players/2.
		int playerNumber=GameConstants.getCurrentPlayer ()-16;
		Player = Instantiate(Resources.Load("Players/" +playerNumber)) as GameObject;
		Player.transform.parent = PlayerPostion.transform;
		Player.transform.localPosition = new Vector3(-175f, 650f, -2256f);
		Player.transform.localScale = new Vector3(7000f, 7000f, 7000f);
		Animator anim  = Player.GetComponent<Animator>();
		// The override is rebased onto the Players/Karatte controller, and its State1 slot is
		// replaced with the character's idle clip before State1 is played.
		overrideController = new AnimatorOverrideController(anim.runtimeAnimatorController);
		overrideController.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Players/Karatte");
		Debug.Log("i = "+playerNumber +UFE.config.characters[playerNumber].name);
		overrideController["State1"] = UFE.config.characters[GameConstants.getCurrentPlayer ()].moves[0].basicMoves.idle.clip1;
		anim.runtimeAnimatorController = overrideController;
		anim.Play("State1");
		Player.transform.localRotation = Quaternion.Euler(0,150,0); 
	} 
         
	void Update() 
	{ 
		
		 
	} 
	public void backButtonClicked() 
	{ 
		Instantiate(Resources.Load("Menus/MainMenu")); 
		Destroy(transform.root.gameObject);	
	} 
     
	public void okBtnClicked() 
	{ 
		// The name is saved only when the label is non-empty, but tempPlayerName is written with
		// GameConstants.getPlayerName() on every call.
		name=nameLabel.text; 
		if(nameLabel.text != string.Empty){ 
			PlayerPrefs.SetString("playerName",name); 
		}
		PlayerPrefs.SetString("tempPlayerName",GameConstants.getPlayerName ());
		PlayerPrefs.Save(); 
		if(GameObject.FindGameObjectWithTag("Header")!= null){ 
			GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();	
		} 
		// A nonzero buttonNumber means a character was picked, so it is saved as id
		// buttonNumber+16 before the menu returns to the main menu after one second. Zero keeps
		// the current character.
		if (buttonNumber!=0) {
			GameConstants.saveCurrentPlayer (buttonNumber + 16);
			HeaderMenuListener.Share.ChangeAvatar();
			Invoke("backButtonClicked",1f);
		
		} else if (buttonNumber==0) {
			Invoke("backButtonClicked",1f);
		}
		
	} 
	public void ItemButtonClicked(GameObject buttonClicked) {
		// The clicked button's GameObject name must be an integer string, or int.Parse throws.
		buttonNumber=int.Parse(buttonClicked.name); 
		if (GameConstants.isItemUnlocked ("Player" + (buttonNumber + 16))) { 
			buyButton.SetActive (false);
			okButton.SetActive (true);
		} else { 
			okButton.SetActive (false);
			buyButton.SetActive (true);
			itemCost.text = string.Empty + GameConstants.itemPrice [buttonNumber-1];
		} 
		// The old preview is destroyed before the new one is loaded under PlayerPostion with the
		// same position, scale and rotation as in Start.
		Destroy (Player.gameObject);
		Player = Instantiate(Resources.Load("Players/" +buttonNumber)) as GameObject;
		Player.transform.parent = PlayerPostion.transform;
		Player.transform.localPosition = new Vector3(-175f, 650f, -2256f);
		Player.transform.localScale = new Vector3(7000f, 7000f, 7000f);
		status.text="Every Player have Differnt Career Mode";
		Invoke ("hideCoinStatusLabel", 2.0f);
		Animator anim  = Player.GetComponent<Animator>();
		overrideController = new AnimatorOverrideController(anim.runtimeAnimatorController);
		overrideController.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Players/Karatte");
		// Here the clip index is buttonNumber+16, the same stored id used for unlocking.
		overrideController["State1"] = UFE.config.characters[buttonNumber+16].moves[0].basicMoves.idle.clip1;
		anim.runtimeAnimatorController = overrideController;
		anim.Play("State1");
		Player.transform.localRotation = Quaternion.Euler(0,150,0);
	}

	void InstantiatePlayer() {
		GameObject playerMenu = Instantiate (Resources.Load ("Menus/PlayerMenu")) as GameObject;
		playerMenu.transform.parent = transform.root.gameObject.transform;
		Player.transform.localPosition = new Vector3 (-175f, 650f, -2256f);
		playerMenu.transform.localScale = new Vector3(7000f, 7000f, 7000f);
		Player.transform.localRotation = Quaternion.Euler (0, 150, 0);
	}
	public void unlockItem() {
		// Example: button 2 costs itemPrice[1]. With enough coins the price is deducted, the
		// header refreshed, Player18 unlocked and locks[1] destroyed.
		if (GameConstants.getCoins() >= GameConstants.itemPrice[buttonNumber-1])
		{
			GameConstants.updateCoins(GameConstants.getCoins()-GameConstants.itemPrice[buttonNumber-1]);
			GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
			GameConstants.unlockItem("Player"+(buttonNumber+16));
			Destroy(locks[buttonNumber-1].gameObject);
			buyButton.SetActive(false);
			okButton.SetActive(true);
			status.text="bought successfully";
			
			 
		}
		else
		{
			status.text="not enough Coins";
			GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
			
		}
		// Both outcomes clear the status text after half a second.
		Invoke("hideCoinStatusLabel",0.5f);
	}
	private void hideCoinStatusLabel()
	{
		status.text=string.Empty;
	}
	public void selectPlayer()
	{
	}
	public void unlockItemThroughAdd()
	{
		Debug.Log (".............PPP");
		// Unlocks without charging coins, then rescans every lock as Start does and sets the
		// buttons for the current selection.
		GameConstants.unlockItem("Player"+(buttonNumber+16));
		for (int i = 0; i < locks.Length; i++) { 
			if (GameConstants.isItemUnlocked("Player"+(i+17))) { 
				Destroy(locks[i].gameObject); 
			}
		}
		if (GameConstants.isItemUnlocked ("Player" + (buttonNumber + 16))) {
			buyButton.SetActive(false);
			okButton.SetActive(true);
		} 
		else {
			okButton.SetActive(false);
			buyButton.SetActive(true);
			itemCost.text = string.Empty + GameConstants.itemPrice[buttonNumber-1];
		}
	}
	public void WatchAddAlertDialog()
	{
		// Only opens the unlockCharacter dialog prefab; nothing is unlocked here.
		Instantiate(Resources.Load("SubMenus/unlockCharacter"));

	}
}

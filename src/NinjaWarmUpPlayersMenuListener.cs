/*
 * Runs the pre-fight warm-up. It removes any leftover "Stage" object, loads a random arena, poses
 * the two tagged players facing each other, and plays each one's idle clip through an animator
 * override. Player 1 is set up in Start and player 2 in WarmupPlayer2 through Invoke. StartGame
 * fires five seconds after that to hand off to the fight or to story mode, restore the match
 * camera settings, and destroy this menu and both players.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;


public class NinjaWarmUpPlayersMenuListener : MonoBehaviour {

	public	GameObject	player1;
	public	GameObject	player2;
	public	Text		NinjaPlayer1Name;
	public 	Text 		Ninjaplayer2Name;

	public 	Vector3 [] FighitngAreaPositioin;
	public 	Vector3 [] FighitngAreaRotation;

	public	GameObject 	playerStage;
	
	private Camera	mainCamera;

	private	AnimatorOverrideController	overrideController;
	public static NinjaWarmUpPlayersMenuListener Share;
	void Awake () 
	{
		Debug.Log("Awake warm up");

		Share = this;

		GameObject stageObject = GameObject.FindGameObjectWithTag("Stage");

		if (stageObject != null) 
		{
			Destroy(stageObject);
		}

	}

	void Start () 
	{

		player1 = GameObject.FindGameObjectWithTag("Player1");
		player2 = GameObject.FindGameObjectWithTag("Player2");


		// Integer Random.Range excludes 7, so this loads one of Patch/Level1 to Patch/Level6.
		int levelNumber = UnityEngine.Random.Range(1,7);

		playerStage = Instantiate(Resources.Load("Patch/Level"+levelNumber ))as GameObject;

		mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
	
		Debug.Log("main camera warm up");

		UFEBridgeScript.instance.HeaderMenu.SetActive(false);

		// Player 1 is scaled to 8 and player 2 to 5. They are placed on either side of the origin
		// and turned 90 and -90 degrees about y, so they face each other.
		player1.transform.localScale = Vector3.one * 8f;
		player1.transform.localPosition = new Vector3(-8.32f, 0f, -6.2f);
		player1.transform.localRotation = Quaternion.Euler(0,90,0);

		player2.transform.localScale = Vector3.one * 5f;
		player2.transform.localPosition = new Vector3(6f, 0f, -6.4f);
		player2.transform.localRotation = Quaternion.Euler(0,-90,0);

		NinjaPlayer1Name.text = GameConstants.getTempPlayerName();
		
		// The camera is placed here and again after 0.2 seconds in PlaceCameraAfterDelay, so the
		// framing holds even if it is moved during the first frames.
		mainCamera.transform.localPosition = new Vector3(0f, 9.4f, -30f);
		StartCoroutine (PlaceCameraAfterDelay ());	

		Animator player1Animator = player1.GetComponent<Animator>();
		// The override starts from the player's current controller, swaps in the Players/Karatte
		// controller, and replaces its State1 clip with the selected character's idle clip.
		// Playing State1 then shows that character's idle.
		overrideController = new AnimatorOverrideController(player1Animator.runtimeAnimatorController);
		overrideController.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Players/Karatte");
		overrideController["State1"] = UFE.config.characters[GameConstants.getCurrentPlayer()].moves[0].basicMoves.idle.clip2;
		player1Animator.runtimeAnimatorController = overrideController;
		player1Animator.Play("State1");

		// A zero-delay Invoke runs WarmupPlayer2 through Unity's scheduler rather than inside
		// Start.
		Invoke("WarmupPlayer2", 0f);
	}


	IEnumerator PlaceCameraAfterDelay() {
		Debug.Log("Before Waiting 0.2 seconds");
		yield return new WaitForSeconds(0.2f);
		Debug.Log("After Waiting 0.2 Seconds");

		mainCamera.transform.localPosition = new Vector3(0f, 9.4f, -30f);
		mainCamera.fieldOfView= 40;
		mainCamera.nearClipPlane=0.01f;
	}

	void WarmupPlayer2() {
		Ninjaplayer2Name.gameObject.transform.parent.gameObject.SetActive(true);
		Ninjaplayer2Name.text = UFEBridgeScript.instance.enemyName;

		Animator player2Animator = player2.GetComponent<Animator>();
		// The field now holds player 2's override, while player 1's animator keeps the override it
		// was given earlier.
		overrideController = new AnimatorOverrideController(player2Animator.runtimeAnimatorController);
		overrideController.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Players/Karatte");
		overrideController["State1"] = UFE.config.characters[UFEBridgeScript.instance.enemyIndex].moves[0].basicMoves.idle.clip2;
		player2Animator.runtimeAnimatorController = overrideController;
		player2Animator.Play("State1");

		Invoke("StartGame", 5f);
	}

	// Update is called once per frame
	void Update () 
	{
	}


	public void StartGame()
	{
		GameObject UiObj = GameObject.FindGameObjectWithTag("UI");

		if (UiObj != null) 
		{
			AdConstants.currentState = AdConstants.States.OnPlaying;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ChangeState();
		}


		if(UFE.gameMode != GameMode.StoryMode){
			UFEBridgeScript.instance.selectEnemy();	
			UFEBridgeScript.instance.fightMenuCalled();
		} else {
			UFE.StartStoryModeOpeningScreen();
		}
		
		// Puts back a narrow 16-degree field of view and a near plane of 10 in place of the
		// warm-up's 40 and 0.01.
		mainCamera.GetComponent<CutSceneCamera>().enabled = false;
		mainCamera.fieldOfView= 16;
		mainCamera.nearClipPlane=10;
		Destroy(transform.root.gameObject);
		Destroy(player1);
		Destroy(player2);

		if (AdConstants.shouldBannerShowInMatch == 1 && UiObj != null) 
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().HideBannerAd();
		}

	}

	/// <summary>
	/// Depth-first search that checks current itself first and returns the first transform whose
	/// name matches, or null if nothing in the subtree matches.
	/// </summary>
	Transform SearchHierarchyForBone(Transform current, string name) {
		if(current.name == name) {
			return current;
		}
		
		for(int i = 0; i < current.childCount; ++i) {
			
			Transform found = SearchHierarchyForBone(current.GetChild(i), name);
			if(found != null){
				return found;
			}
		}
		
		return null;
	}

}

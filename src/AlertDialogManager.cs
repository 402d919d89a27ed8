/*
 * Shows a modal alert box. Awake reads the static fields once, so callers set descriptionText and
 * enableCloseButton and subscribe to AlertDialogConfirmButtonClicked before the dialog is created.
 * It fills the label, removes the close button unless that button is enabled, and bounces the box
 * in from zero scale. Either button destroys the whole root object.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlertDialogManager : MonoBehaviour {

	public delegate void OnClickEvent();
	public static event OnClickEvent AlertDialogConfirmButtonClicked;

    public static string coinText;
    public static bool enableCloseButton = false;
	
	public static string descriptionText = null;	
	public	Text descriptionLabel;
	public GameObject closeButton;
	public GameObject alertBoxBody;
    public static bool shouldShowCoinWidget = false;
	void Awake ()
	{
		if (!enableCloseButton) {
			Destroy(closeButton);
		}

        descriptionLabel.text = descriptionText;
		// With ignoretimescale the scale-in still plays while Time.timeScale is 0, as it is under
		// a paused game.
		iTween.ScaleFrom (alertBoxBody, iTween.Hash	("x", 0,
		                                             "y", 0,
		                                             "z", 0,
		                                             "Time", 0.6f,
		                                             "ignoretimescale", true,
		                                             "EaseType", "easeOutBounce"));
	}

	public void closeButtonClicked ()
	{
		// Closing drops the subscribers without running them, so a dismissed dialog's handlers
		// never fire later.
		AlertDialogConfirmButtonClicked = null;
		Destroy(transform.root.gameObject);
	}

	public void okButtonClicked ()
	{
		Debug.Log("ok button taped on alertbox");
		// OK runs the subscribers, then drops them as closing does, so the next dialog's OK runs only
		// its own.
		if (AlertDialogConfirmButtonClicked != null) {
			AlertDialogConfirmButtonClicked();
		}
		AlertDialogConfirmButtonClicked = null;
		Destroy(transform.root.gameObject);
	}
}

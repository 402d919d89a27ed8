/*
 * Shows descriptionText, which Awake reads once, in a box that OK destroys; set the text before
 * creating the box.
 */
using UnityEngine;
using UnityEngine.UI;

public class KnockoutSummaryManager : MonoBehaviour {
	
	public static string descriptionText;	
	public	Text descriptionLabel;
	
	void Awake ()
	{
		descriptionLabel.text = descriptionText;
	}
	
	public void closeButtonClicked ()
	{
	}
	
	public void okButtonClicked ()
	{
		Destroy(transform.root.gameObject);
	}
}

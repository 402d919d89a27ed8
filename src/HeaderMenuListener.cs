using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The header bar over the menus: the coins and the current fighter's avatar.
/// </summary>
public class HeaderMenuListener : MonoBehaviour {

	public static HeaderMenuListener Share;
	public Text coinsLabel;
	public Image avatar;

	void Awake ()
	{
		Share = this;
	}

	void Start ()
	{
		updateCoins();
	}

	public void updateCoins ()
	{
		coinsLabel.text = string.Empty + GameConstants.getCoins();
	}

	/// <summary>
	/// Avatars are numbered like the profile buttons: fighter id minus 16.
	/// </summary>
	public void ChangeAvatar ()
	{
		avatar.sprite = Resources.Load<Sprite>("Avatars/" + (GameConstants.getCurrentPlayer() - 16));
	}
}

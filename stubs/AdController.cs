// Stand-in for the ad service's controller: not the real service. It shows no ad and grants no
// reward; it logs the state it is asked for and keeps whether the banner would show.
using UnityEngine;

public class AdController : MonoBehaviour {

	/// <summary>Stand-in only: whether the banner would show.</summary>
	public bool bannerShown;

	public void ChangeState ()
	{
		Debug.Log("Ads: state " + AdConstants.currentState);
	}

	public void ShowBannerAd ()
	{
		bannerShown = true;
		Debug.Log("Ads: banner shown");
	}

	public void HideBannerAd ()
	{
		bannerShown = false;
		Debug.Log("Ads: banner hidden");
	}
}

using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Loads a banner ad at the bottom of the menu; CubeMenu waits for loaded.
/// </summary>
public class Banner : MonoBehaviour, IAdListener {

	public bool loaded;
	public string adUnitId;

	private IGoogleMobileAdsBannerClient client;

	// Use this for initialization
	void Start () {
		client = new BannerClient(this);
		client.CreateBannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
		client.LoadAd(new AdRequest.Builder().Build());
	}

	public void FireAdLoaded ()
	{
		loaded = true;
		client.ShowBannerView();
	}

	// CubeMenu then shows its items after its own delay.
	public void FireAdFailedToLoad (string message)
	{
		Debug.Log("Banner failed to load: " + message);
	}

	public void FireAdOpened () {}

	public void FireAdClosing () {}

	public void FireAdClosed () {}

	public void FireAdLeftApplication () {}
}

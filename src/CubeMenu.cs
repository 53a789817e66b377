/*
 * Keeps the menu items hidden behind a loading indicator until the banner reports it has loaded,
 * or until more than ten seconds have passed since the level loaded. It then shows the items. The
 * play button loads scene 1, and the other button opens a store page.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class CubeMenu : MonoBehaviour {

	public const string MOAR_GAMES_URL = "https://play.google.com/store/apps/developer?id=Sample+Studio";

	public menuType state;
	public enum menuType
	{
		menu,
		loading
	}

	public GameObject loadingIndicator;
	public GameObject[] menuItems;
	
	public Banner banner;
	private float delay = 10f;
	
	// Use this for initialization
	void Start () {
		// Time scale persists across scene loads, so this undoes a pause left at zero.
		Time.timeScale = 1f;
		
		OnLoading();
		
		// With no active banner the menu shows at once, so Update never reads banner.
		if (!banner || !banner.gameObject.activeSelf || !banner.enabled)
		{
			OnLoaded();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (state == menuType.loading)
		{
			if (banner.loaded) OnLoaded();
			// Rechecks state because the banner check above may already have finished loading.
			if (Time.timeSinceLevelLoad > delay && state == menuType.loading) OnLoaded();
		}
	
	}
	
	
	void OnLoading()
	{
		state = menuType.loading;
		loadingIndicator.SetActive(true);
				
		foreach (GameObject go in menuItems)
		{
			go.SetActive(false);	
		}
	}
	
	public void OnLoaded()
	{
		loadingIndicator.SetActive(false);
				
		foreach (GameObject go in menuItems)
		{
			go.SetActive(true);	
		}
		
		state = menuType.menu;
	}
	
	public void OnPlayButton()
	{
		Application.LoadLevel(1);
	}
	
	public void OnMoarGames()
	{
		Application.OpenURL(MOAR_GAMES_URL);	
	}
	
}

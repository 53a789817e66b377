using UnityEngine;

public class SceneAnalytics : MonoBehaviour {

	private string levelName = string.Empty;

	// Use this for initialization
	void Start () {
	
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
		// Logs one screen view per scene change because this object survives loads.
		if (Application.loadedLevelName != levelName)
		{
			levelName = Application.loadedLevelName;

			GoogleAnalyticsV3.Instance.LogScreen(Application.loadedLevelName);

		
		}

		
	}
}

using UnityEngine;
using UnityEngine.UI;

public class Pause : MonoBehaviour {

	public Image img;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnPauseButtonClick()
	{
		// Any positive time scale counts as running; toggling back always sets 1, not any earlier
		// value.
		if (Time.timeScale > 0f) 
		{
			Time.timeScale = 0f;
			img.enabled = true;
		}
		else
		{
			Time.timeScale = 1f;
			img.enabled = false;
		}
		
	}

}

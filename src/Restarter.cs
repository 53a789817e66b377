using UnityEngine;

public class Restarter : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Restart()
	{
		// Reloads the current scene by index, resetting all its objects.
		Application.LoadLevel(Application.loadedLevel);
	}
}

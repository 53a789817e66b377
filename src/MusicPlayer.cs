using UnityEngine;

public class MusicPlayer : MonoBehaviour {

	public static MusicPlayer Instance;

	private float p;

	public bool pitching; 

	// Use this for initialization
	void Start () {
	
		// A duplicate destroys its whole GameObject, so only the first music keeps playing across loads.
		if (!Instance) Instance = this;
		else Destroy(gameObject);

		DontDestroyOnLoad(gameObject);		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (pitching && Player.Instance)
		{
			p = Player.Instance.Speed / Player.Instance.maxSpeed;
			
			// Maps speed ratio 0..1 to pitch 0.8..1.3, e.g. half max speed gives 1.05.
			audio.pitch = 0.8f + p / 2;
		}
	}
}

/*
 * On each physics step, writes the player's vertical distance into the label, followed by "m".
 */
using UnityEngine;

public class DistanceIndicator : MonoBehaviour {
	
	public GUIText gtext;

	private float distance;

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {

		distance = Player.Instance.Distance.y;
		gtext.text = string.Format("{0,1}m",distance);
	}
}

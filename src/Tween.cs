using UnityEngine;

public class Tween : MonoBehaviour {

	public float amplitude;
	public float speed;

	private float currentValue;
	private	RectTransform rtform;

	// Use this for initialization
	void Start () {

		rtform = GetComponent<RectTransform>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Swings rotation between minus and plus amplitude degrees about z.
		currentValue = Mathf.Sin(Time.timeSinceLevelLoad * speed) * amplitude;

		rtform.rotation = Quaternion.Euler(0f, 0f, currentValue);
	}
}

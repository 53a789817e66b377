using UnityEngine;

public class Rotator : MonoBehaviour {

	public Transform around;
	public Vector3 axis;
	public float speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		// In FixedUpdate, speed is degrees per physics step; without a pivot it spins in place.
		if (around) transform.RotateAround(around.position, axis, speed);
		else transform.Rotate(axis, speed);
	}
}

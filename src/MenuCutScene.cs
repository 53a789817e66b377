using UnityEngine;

public class MenuCutScene : MonoBehaviour {

	public float[] speeds;
	public Transform[] cubes;
	public Vector3[] axises;
	public Transform center;

	private int size;
	private Vector3 centerRot;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Uses the shortest of the three arrays so mismatched lengths never index out of range.
		size = Mathf.Min(speeds.Length, cubes.Length, axises.Length);
	
		for (int i = 0; i < size; i++)
		{
			// Speed is degrees per frame, so rotation rate follows frame rate.
			cubes[i].RotateAround(center.position, axises[i], speeds[i]);
		}
	}
}

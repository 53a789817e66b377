using UnityEngine;

public class MenuGrows : MonoBehaviour
{

	float[] defaultPositions;
	float[] amplitudes;
	float[] speeds;

	// Use this for initialization
	void Start ()
	{

		defaultPositions = new float[transform.childCount];
		amplitudes = new float[transform.childCount];
		speeds = new float[transform.childCount];

		for (int i = 0; i < transform.childCount; i++)
		{
			defaultPositions[i] = transform.GetChild(i).position.y;
			// Amplitude is a random value between minus half the child's height and zero.
			amplitudes[i] = Random.Range(-transform.GetChild(i).localScale.y / 2, 0f);
			// The int overload excludes the maximum, so speeds are whole numbers 1 to 9.
			speeds[i] = Random.Range(1, 10);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		for (int i = 0; i < transform.childCount; i++)
		{
			Vector3 pos = transform.GetChild(i).position;
			// Sinks each child from its start height by up to its amplitude and back.
			pos.y = defaultPositions[i] - Mathf.PingPong(Time.timeSinceLevelLoad * speeds[i], -amplitudes[i]);
			transform.GetChild(i).position = pos;
		}
	
	
	}


}

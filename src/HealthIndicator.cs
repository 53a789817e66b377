/*
 * Lays out a row of health icons and shows only as many as the player's health. The layout is
 * redone only when health changes.
 */
using UnityEngine;

public class HealthIndicator : MonoBehaviour {
	
	public float position;
	public float size;
	public float offset;

	private float realSize;

	public GUITexture[] textures;
	private int lastHealth;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Player.Instance.health != lastHealth)
		{
			UpdateHealth();
			lastHealth = Player.Instance.health;
		}
	}
	
	public void UpdateHealth()
	{
		// Scales for screen height against an 800-pixel base, so size 40 becomes 80 at 1600.
		realSize = size * Screen.height / 800; 

		for (int i = 0; i < textures.Length; i++)
		{
			// Icon i is centred on position and shifted right by realSize*offset*i.
			textures[i].pixelInset = new Rect(position - (realSize / 2) + (realSize * offset * i), position - (realSize / 2), realSize, realSize);

			if (Player.Instance.health > i)
			{
				textures[i].enabled = true;
			}
			else
			{
				textures[i].enabled = false;
			}
		}
	}
}

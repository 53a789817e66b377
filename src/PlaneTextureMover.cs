/*
 * Each physics step, scrolls the renderer's main texture against the player's Distance, scaled by
 * mod.
 */
using UnityEngine;

public class PlaneTextureMover : MonoBehaviour {
    private Player player;
    private Renderer rend;
    private Vector2 currentOffset;
    public float mod;

    void Start () {
        player = Player.Instance;
        rend = renderer;
    }
    
    void FixedUpdate () {
        currentOffset = - player.Distance * mod;
        rend.material.mainTextureOffset = currentOffset;
    }
}

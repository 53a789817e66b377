/*
 * Each frame, sets Player.Horizontal from the Horizontal axis plus a mouse-drag term. While the
 * left button is held, the term is the x movement since the last frame, times 1000, clamped to -1
 * to 1.
 */
using UnityEngine;

public class SwypeControls : MonoBehaviour {
    public float scale;
    private Vector3 deltaPosition;
    private Vector3 lastMousePosition;
    Player player;

    void Start(){
        player = Player.Instance;
    }

    void Update () {
        player.Horizontal = Input.GetAxis("Horizontal");
        player.Horizontal += GetDelta();
    }

    float GetDelta(){
        // Resetting on press stops movement made while the button was up from counting.
        if(Input.GetMouseButtonDown(0))
            lastMousePosition = Input.mousePosition;

        if(Input.GetMouseButton(0)){
            deltaPosition = Input.mousePosition - lastMousePosition;
            lastMousePosition = Input.mousePosition;
            float dx = deltaPosition.x * 1000;
            dx = Mathf.Clamp(dx, -1f,1f);
            return dx;
        }
        else return 0;
    }
}

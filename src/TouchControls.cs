/*
 * Each frame, sets Player.Horizontal from the Horizontal axis plus a button term. Holding the
 * button adds -1 on the left half of the screen and +1 on the right half.
 */
using UnityEngine;

public class TouchControls : MonoBehaviour {

    void Start () {
    
    }
    
    void Update () {
        Player.Instance.Horizontal = Input.GetAxis("Horizontal");
        Player.Instance.Horizontal += GetInput();
    }

    float GetInput(){
        if(Input.GetMouseButton(0)){
            if(Input.mousePosition.x < Screen.width/2)
                return -1;
            else return 1;
        }
        else return 0;
    }
}

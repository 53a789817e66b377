/*
 * At start, picks the input scheme from the static currentControls: 0 enables TouchControls, and
 * any other value enables SwypeControls. If the fields are unset, it takes those components from
 * the same object.
 */
using UnityEngine;

public class ControlsManager : MonoBehaviour {

    public static int currentControls = 0;
    public SwypeControls swype;
    public TouchControls touch;

    // Use this for initialization
    void Start () {
        if(!swype)
            swype = GetComponent<SwypeControls>();

        if(!touch)
            touch = GetComponent<TouchControls>();

        if(currentControls == 0){
            swype.enabled = false;
            touch.enabled = true;
        }
        else {
            swype.enabled = true;
            touch.enabled = false;
        }
    }
    
    // Update is called once per frame
    void Update () {
        
    }
}

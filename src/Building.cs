/*
 * Marks a pooled building as reusable once the player's z has passed it.
 */
using UnityEngine;

public class Building : MonoBehaviour {
    public bool available;
    void Start () {
         
    }
    
    void FixedUpdate () {
        if(transform.position.z < Player.Instance.transform.position.z)
            available = true;
    }
}

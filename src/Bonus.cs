/*
 * Runs a pickup cube that spins at a random rate and destroys itself once the player's z passes
 * it. On pickup it either adds one health, up to 5, or starts the player's Boost coroutine.
 */
using UnityEngine;

public class Bonus : MonoBehaviour {
    public BonusType type;
    public enum BonusType {health,boost};
    private Vector3 angularSpeed;
    float range = 1f;

    void Start () {
        switch(type){
            case BonusType.health: {
                break;
            }
        }

        // Each axis gets a rotation in degrees per frame, drawn from -1 to 1.
        angularSpeed = new Vector3(Random.Range(-range,range),Random.Range(-range,range),Random.Range(-range,range));
    
    }
    
    void Update () {
        transform.Rotate(angularSpeed);
        if(transform.position.z< Player.Instance.transform.position.z)
            Destroy(gameObject);
    }

    public static void ApplyBonus(Bonus bon){
        if(bon.type == BonusType.health)
            if(Player.Instance.health < 5)
                Player.Instance.health++;

        if(bon.type == BonusType.boost)
            Player.Instance.StartCoroutine(Player.Instance.Boost());

        Destroy(bon.gameObject);
    }
}

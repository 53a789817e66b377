/*
 * Every delay seconds, spawns a 10-unit bonus cube distance ahead of the player, within ±range in
 * x. It gets a random Bonus type and the matching material, becomes a trigger on layer 10 with a
 * gravity-free Rigidbody, and is destroyed after lifeTime. With the old movement the cube joins
 * Player.movingObjs so Player.Move scrolls it. With the new movement it is shifted by the player's
 * x instead.
 */
using UnityEngine;

public class BonusSpawner : MonoBehaviour {
    public float distance, range;
    public Material matHealth;
    public Material matBoost;
    public Material matShit;
    public float speed, lifeTime, delay;
    private float lastSpawnTime;

    void Start () {
    }
    
    void Update () {
        if(Time.timeSinceLevelLoad > lastSpawnTime + delay){
            lastSpawnTime = Time.timeSinceLevelLoad;
            Generate();
        }
    }

    void Generate(){
        var primitive = GameObject.CreatePrimitive(PrimitiveType.Cube);
        primitive.transform.localScale = new Vector3(10,10,10);
        primitive.transform.position = new Vector3(Random.Range(-range,range),7.5f, distance+ Player.Instance.transform.position.z);

        if(Player.usingNewMovement)
            primitive.transform.position += new Vector3(Player.Instance.transform.position.x,0,0);
        else
            Player.Instance.movingObjs.Add(primitive);

        Bonus bon = primitive.AddComponent<Bonus>();
        // Integer Random.Range excludes the maximum, so the index covers each enum member.
        bon.type = (Bonus.BonusType)Random.Range(0, System.Enum.GetNames(typeof(Bonus.BonusType)).Length);
        if(bon.type == Bonus.BonusType.boost)
            primitive.renderer.material = matBoost;
        else if(bon.type == Bonus.BonusType.health)
            primitive.renderer.material = matHealth;

        primitive.transform.parent = gameObject.transform;
        primitive.collider.isTrigger = true;

        primitive.layer = 10;
        Rigidbody rigid = primitive.AddComponent<Rigidbody>();
        rigid.useGravity = false;
        Destroy(primitive,lifeTime);

    }
}

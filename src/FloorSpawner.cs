/*
 * Keeps ground under the player with 1000-unit planes, since a plane primitive is 10 units scaled
 * by 100. When the player's z passes distanceZ, or |x| passes distanceX, that threshold grows by
 * 250. The current plane is destroyed, the next becomes current, and a new one is made 500 units
 * further along that axis.
 */
using UnityEngine;

public class FloorSpawner : MonoBehaviour {
    public Material mat;
    public Transform currentPlane, nextPlane;
    public float distanceZ = 250, distanceX = 250;


    // Use this for initialization
    void Start () {
        nextPlane = CreatePlane(Vector3.zero);

    }
    
    // Update is called once per frame
    void Update () {
        if(Player.Instance.transform.position.z > distanceZ){
            // The first plane is at 0. Past z 250, it becomes current and the next goes to z 500.
            // Past z 500, the plane at 0 is removed and a plane appears at 1000.
            distanceZ += 250;
            if(currentPlane)
                Destroy(currentPlane.gameObject);

            currentPlane = nextPlane;
            nextPlane = CreatePlane(currentPlane.position + new Vector3(0,0,500));

        }


        if(Mathf.Abs(Player.Instance.transform.position.x) > distanceX){
            distanceX += 250;
            if(currentPlane)
                Destroy(currentPlane.gameObject);
            
            currentPlane = nextPlane;
            nextPlane = CreatePlane(currentPlane.position + new Vector3(500 * Mathf.Sign(Player.Instance.transform.position.x),0,0));
        }
    }

    Transform CreatePlane(Vector3 position){
        var primitive = GameObject.CreatePrimitive(PrimitiveType.Plane);
        var plane = primitive.transform;
        
        plane.localScale = new Vector3(100,100,100);
        plane.position = position;
        plane.parent = transform;
        
        primitive.renderer.material = mat;
        
        return plane;
    }
}

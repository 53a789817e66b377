/*
 * Pools building primitives and places them ahead of the player with random x, size, height and
 * yaw. Every delay seconds, SpawnBuilding asks GetBuilding for one. GetBuilding reuses any
 * building flagged available, or creates a new one while fewer than maxCount exist; when the pool
 * is full and none is free, nothing spawns that time. Player reads the buildings list to scroll
 * them in the old movement and to release them on game over.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildingSpawner : MonoBehaviour {
    public bool otherPrimitives;
    public Material mat;
    public float distance, range;
    public float minScale, maxScale, minHeight, maxHeight, minRotation, maxRotation;
    public float lifeTime, delay;
    private float lastSpawnTime;
    public int maxCount;
    public List<Building> buildings;

    void Start () {
        buildings = new List<Building>();

        if(Player.usingNewMovement){
            for(int i = 0; i < 50; i ++){
                // distanceMod runs from 0 to three quarters of distance, so these start between
                // distance and distance/4 ahead of the player.
                SpawnBuilding(Random.Range(0f, distance*3/4));
            }
        }

    }
    
    void Update () {
        if(Time.timeSinceLevelLoad > lastSpawnTime + delay){
            lastSpawnTime = Time.timeSinceLevelLoad;
            SpawnBuilding();
        }

    }
    
    void SpawnBuilding(float distanceMod = 0){
        Building build = GetBuilding();
        if(build){
            build.transform.parent = transform;
            // Height is the random scale plus a random extra. For a cube, setting y to half the
            // height puts its base at y = 0.
            build.transform.localScale = Vector3.one * Random.Range(minScale,maxScale) + Vector3.up * Random.Range(minHeight,maxHeight) ;
            build.transform.position = new Vector3(Random.Range(-range,range), build.transform.localScale.y/2 , distance -  distanceMod + Player.Instance.transform.position.z);

            if(Player.usingNewMovement)
                build.transform.position += new Vector3(Player.Instance.transform.position.x,0,0);

            build.transform.rotation = Quaternion.Euler(0,Random.Range(minRotation, maxRotation),0);

            build.renderer.material = mat;

            // The building stays unavailable until Building.FixedUpdate sees the player pass it.
            build.available = false;
        }
    }

    Building GetBuilding(){

        foreach(Building build in buildings){
            if(build.available)
                return build;
        }

        if(buildings.Count < maxCount){
            GameObject primitive;
            if(otherPrimitives){
                // Integer Random.Range gives 0 to 3 here, so cylinders (0, 1) and cubes (2, 3)
                // each come up half the time.
                float type = Random.Range(0,4);
                if(type < 2){
                    primitive = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                }
                else{
                    primitive = GameObject.CreatePrimitive(PrimitiveType.Cube);
                }
            }
            else {
                primitive = GameObject.CreatePrimitive(PrimitiveType.Cube);
            }
            Building build = primitive.AddComponent<Building>();
            Rigidbody rigid = primitive.AddComponent<Rigidbody>();
            // Kinematic until GameOver turns it off, so it moves only by MovePosition.
            rigid.isKinematic = true;
            buildings.Add(build);
            primitive.layer = 10;
            return build;
        }

        return null;
    }
}

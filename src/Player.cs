/*
 * Runs the player as a singleton. Each physics step while the game is active, speed eases toward
 * maxSpeed and is multiplied by boostMod. Then either the player's rigidbody moves forward (new
 * movement) or every building and moving object is pushed back (old movement). The active control
 * script writes Horizontal each frame. A trigger hit with a building costs one health and ends the
 * game at zero, while a bonus hit applies the bonus.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Player : MonoBehaviour {
    /// <summary>
    /// Set in Awake, which runs before any Start in the scene, so other scripts can read it from
    /// Start on.
    /// </summary>
    public static Player Instance;
    public BuildingSpawner spawner;

    public List<GameObject> movingObjs;
    [Range(0,5)]
    public int health;
    public float maxSpeed = 15f;
    private float minSpeed = 1f;
    public float speedVel;
    private float preSpeed;
    private float boostMod = 1f;

    public static bool usingNewMovement = true;

    public Vector2 Distance;

    public float Speed;
    public float Horizontal;

    public GameObject gameOverMenu;
    public GameObject[] gameOverDisabling;
    public Background background;

    public Text gameOverText;

    bool gameActive = true;

    void Awake () {
        Instance = this;
        preSpeed = Speed;
        Time.timeScale = 1f;
        movingObjs = new List<GameObject>();
    }

    void Start(){
    }
    
    void Update () {
        if(Application.isEditor)
            if(Input.GetKeyDown(KeyCode.O))
                StartCoroutine(Shit());
    }

    void FixedUpdate () {
        if(gameActive) {
            // A 120-second smoothing time makes speed climb toward maxSpeed only gradually.
            preSpeed = Mathf.SmoothDamp(preSpeed,maxSpeed,ref speedVel, 120f);
            Speed = preSpeed * boostMod;

            if(usingNewMovement)
                NewMove(Horizontal);
            else
                Move(Horizontal);
        }
    }

    void NewMove(float value){
        Distance.x += value;
        Distance.y += Speed;
        // The body moves half of each step while Distance adds the full step. With Speed 10,
        // Distance.y grows by 10 but z by 5.
        Vector3 pos = transform.position + new Vector3(value /2,0,Speed/2);
        rigidbody.MovePosition(pos);
    }

    void Move(float value){
        Distance.x += value;
        Distance.y += Speed;


        for(int i = 0; i < spawner.buildings.Count; i ++){
            Transform build = spawner.buildings[i].transform;
            Vector3 vect = build.position;
            vect.x-=value;
            vect.z-= Speed;
            build.rigidbody.MovePosition(vect );
        }

        // Destroyed objects compare false. Their indices are collected in ascending order and
        // removed from last to first, so earlier removals do not shift the indices still to come.
        List<int> listToRemove = new List<int>();

        for(int i = 0; i < movingObjs.Count; i ++){
            if(movingObjs[i]){
                Transform build = movingObjs[i].transform;
                Vector3 vect = build.position;
                vect.x-=value;
                vect.z-= Speed;
                build.rigidbody.MovePosition(vect );
            }
            else{
                listToRemove.Add(i);
            }
        }

        if(listToRemove.Count>0){
            for(int i = 0; i < listToRemove.Count; i ++){
                int sub = listToRemove.Count-i-1;
                movingObjs.RemoveAt(listToRemove[sub]);
            }
        }

    }
    
    void OnTriggerEnter(Collider col){
        Building build = col.GetComponentInParent<Building>();
        Bonus bon = col.GetComponentInParent<Bonus>();

        if(build){
            health-=1;
            // The gameActive check makes GameOver run once, even if health keeps dropping.
            if(health<=0 && gameActive)
                GameOver();
        }
        else if(bon){
            Bonus.ApplyBonus(bon);
        }
        else
            Debug.Log("Hit! " + col.transform.name);
    }

    void GameOver(){
        GoogleAnalyticsV3.Instance.LogTiming(new TimingHitBuilder()
                                             .SetTimingCategory("Game session")
                                             .SetTimingInterval((long) Time.timeSinceLevelLoad)
                                             .SetTimingName("Game duration"));

        GoogleAnalyticsV3.Instance.LogEvent(new EventHitBuilder()
                                            .SetEventCategory("Game session")
                                            .SetEventAction("Died")
                                            .SetEventLabel("Progress")
                                            .SetEventValue((long)Distance.y));


        GM.MaxDistance = Distance.y;
        // The game runs at half speed behind the menu.
        Time.timeScale = 0.5f;

        gameOverMenu.SetActive(true);
        gameActive = false;

        foreach(Building build in spawner.buildings){
            // Turning kinematic off lets the buildings fall under physics.
            build.rigidbody.isKinematic = false;
        }

        foreach(GameObject obj in gameOverDisabling)
            obj.SetActive(false);

        gameOverText.text = "Max distance: " + GM.MaxDistance + "m"
            + "\nCurrent distance: " + Distance.y + "m";

        background.enabled = false;
    }

    public IEnumerator Boost(){
        // Multiplying and then dividing lets overlapping boosts stack. Two boosts give 2 and then
        // 4, and each expiry halves it back down.
        boostMod = boostMod * 2;
        yield return new WaitForSeconds(3f);
        boostMod = boostMod / 2;
    }

    /// <summary>
    /// Editor-only spin, started with the O key, which resets rotation when it ends.
    /// </summary>
    public IEnumerator Shit(){
        float rot = 0;

        float length = 30;

        while(rot < 360){
            rot += Mathf.Lerp(0,360,360/length * Time.deltaTime);
            transform.Rotate( transform.forward * rot * 360/length * Time.deltaTime);
            yield return null;
        }

        transform.rotation = Quaternion.identity;
    }
}

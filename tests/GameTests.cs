/*
 * Plays the Game scene frame by frame and checks what a run produces. Most tests start from Game,
 * which loads scene 1 and pins both spawners, then feed input through the static Input fields,
 * step with Play or PlayUntil, and read back positions, texts, saved prefs and captured console
 * output. SpawnBonus and Die build on Game, and the static switches a test sets are put back by
 * SceneTest.Dispose.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class GameTests : SceneTest {
    /// <summary>The Game scene with no random bonuses and at most maxCount buildings, all on the player's line.</summary>
    static Player Game(int maxCount = 0, float distance = 20f) {
        // The settings are written after Load but before any frame runs, so the first Play already
        // uses them; range 0 keeps buildings on the player's line.
        Engine.Load(1);
        var spawner = Find<BuildingSpawner>();
        spawner.maxCount = maxCount;
        spawner.range = 0f;
        spawner.distance = distance;
        Find<BonusSpawner>().delay = 1e6f;
        return Player.Instance;
    }

    /// <summary>Spawns one bonus of that type through the spawner, on the player's line.</summary>
    static Bonus SpawnBonus(Bonus.BonusType type, float lifeTime = 10f) {
        // Delay 0 lets the spawner fire during Play(1), and 1e6 set right after stops a second
        // bonus, so Find<Bonus> meets the one just made.
        var spawner = Find<BonusSpawner>();
        spawner.range = 0f;
        spawner.distance = 20f;
        spawner.lifeTime = lifeTime;
        spawner.delay = 0f;
        Play(1);
        spawner.delay = 1e6f;
        var bonus = Find<Bonus>();
        bonus.type = type;
        return bonus;
    }

    static Player Die() {
        // One building and health 1 make the first crash end the run; PlayUntil fails the test if
        // that takes over 2000 frames.
        var player = Game(maxCount: 1);
        player.health = 1;
        PlayUntil(() => player.health <= 0);
        return player;
    }

    [Fact]
    public void RunRampsSpeedAddsDistanceAndReplacesTheGround() {
        var player = Game();
        // After 550 frames z must be half of Distance.y and the ground texture offset -Distance.y
        // × 0.001, e.g. -0.3 at 300, with the floor stepped forward once by 500.
        Play(550);
        Assert.InRange(player.Speed, 1.001f, player.maxSpeed);
        Assert.Equal(player.Distance.y / 2, player.transform.position.z, 1);
        Assert.Equal(player.Distance.y + "m", Find<DistanceIndicator>().gtext.text);
        Assert.Equal(-player.Distance.y * 0.001f, Find<PlaneTextureMover>().renderer.material.mainTextureOffset.y, 4);
        var floor = Find<FloorSpawner>();
        Assert.Equal(500f, floor.distanceZ);
        Assert.Equal(500f, floor.nextPlane.position.z);
    }

    [Fact]
    public void FloorFollowsThePlayerSidewaysOnce() {
        Game();
        Input.horizontal = 1f;
        Play(750);
        var floor = Find<FloorSpawner>();
        Assert.Equal(500f, floor.distanceX);
        Assert.Equal(500f, floor.distanceZ);
        Assert.Equal(2, floor.transform.childCount);
    }

    [Fact]
    public void SteeringFollowsTheAxisAndTapsOnEachHalf() {
        var player = Game();
        Input.horizontal = 1f;
        Play(10);
        float x = player.transform.position.x;
        Assert.True(x > 0f);
        Input.horizontal = 0f;
        // x 10 counts as a tap on the left half and Screen.width - 10 as one on the right; 10
        // frames of each must bring x back to where the axis left it.
        Input.mouseHeld = true;
        Input.mousePosition = new Vector3(10, 10, 0);
        Play(10);
        Assert.True(player.transform.position.x < x);
        Input.mousePosition = new Vector3(Screen.width - 10, 10, 0);
        Play(10);
        Assert.Equal(x, player.transform.position.x, 3);
    }

    [Fact]
    public void SwipeControlsSteerByDragging() {
        // Scheme 1 is swiping: TouchControls turns off, a press without motion leaves x at 0, and
        // a 10-pixel drag left ends at -0.5.
        ControlsManager.currentControls = 1;
        var player = Game();
        Input.mouseHeld = true;
        Input.mousePosition = new Vector3(100, 10, 0);
        Play(2);
        Assert.False(Find<TouchControls>().enabled);
        Assert.Equal(0f, player.transform.position.x);
        Input.mousePosition = new Vector3(90, 10, 0);
        Play(5);
        Assert.Equal(-0.5f, player.transform.position.x);
    }

    [Fact]
    public void BuildingsArePrefilledAndReusedAheadOfThePlayer() {
        var player = Game(maxCount: 3, distance: 40f);
        // Health 100 keeps crashes from ending the run; the same three instances must remain after
        // 200 frames, each past z 40 with y at half its height.
        player.health = 100;
        Play(1);
        var pool = Find<BuildingSpawner>().buildings.ToArray();
        Assert.Equal(3, pool.Length);
        Play(200);
        Assert.Equal(pool, Find<BuildingSpawner>().buildings);
        Assert.All(pool, building => Assert.True(building.transform.position.z > 40f));
        Assert.All(pool, building => Assert.Equal(building.transform.localScale.y / 2, building.transform.position.y));
    }

    [Fact]
    public void FullPoolWithNoneFreeSkipsTheSpawn() {
        // At 1000 ahead no building is passed and freed, so unchanged positions show the spawner
        // skipped instead of moving one.
        Game(maxCount: 2, distance: 1000f);
        Play(1);
        var places = Object.FindObjectsOfType<Building>().Select(b => b.transform.position).ToArray();
        Play(20);
        Assert.Equal(places, Object.FindObjectsOfType<Building>().Select(b => b.transform.position));
    }

    [Fact]
    public void HealthBonusIsPickedUpAndStopsAtFive() {
        var player = Game();
        var bonus = SpawnBonus(Bonus.BonusType.health);
        // The bonus sits 20 ahead at height 7.5; it raises the starting health of 3 to 4, and at 5
        // it adds nothing.
        Assert.Equal(new Vector3(0, 7.5f, 20f), bonus.transform.position - new Vector3(0, 0, player.transform.position.z));
        PlayUntil(() => !bonus);
        Assert.Equal(4, player.health);

        player.health = 5;
        bonus = SpawnBonus(Bonus.BonusType.health);
        PlayUntil(() => !bonus);
        Assert.Equal(5, player.health);
    }

    [Fact]
    public void BoostDoublesSpeedForThreeSeconds() {
        var player = Game();
        var bonus = SpawnBonus(Bonus.BonusType.boost);
        PlayUntil(() => !bonus);
        // Measured right after pickup, speed must stay about double through frame 146 and be back
        // near the base by frame 156.
        float speed = player.Speed;
        Play(1);
        Assert.InRange(player.Speed / speed, 1.95f, 2.05f);
        Play(145);
        Assert.InRange(player.Speed / speed, 1.95f, 2.1f);
        Play(10);
        Assert.InRange(player.Speed / speed, 0.95f, 1.05f);
    }

    [Fact]
    public void BonusGoesAwayOncePassedOrAfterItsLifeTime() {
        var player = Game();
        var passed = SpawnBonus(Bonus.BonusType.health);
        // Shifted 50 sideways, this bonus is never touched and must go once the player passes; the
        // second can only go through its 0.5 lifetime, and health 3 shows neither was collected.
        passed.transform.position += new Vector3(50, 0, 0);
        PlayUntil(() => !passed);
        Assert.True(player.transform.position.z > 20f);
        var old = SpawnBonus(Bonus.BonusType.health, lifeTime: 0.5f);
        old.transform.position += new Vector3(50, 0, 1000);
        Play(30);
        Assert.False(old);
        Assert.Equal(3, player.health);
    }

    [Fact]
    public void CrashCostsOneHealthAndTheIconsFollow() {
        var player = Game(maxCount: 1);
        PlayUntil(() => player.health < 3);
        Assert.Equal(2, player.health);
        Assert.Equal(2, Find<HealthIndicator>().textures.Count(icon => icon.enabled));
    }

    [Fact]
    public void GameOverSavesTheBestDistanceAndShowsTheMenu() {
        Player player = null;
        // The Died event's value is the distance cut to a whole number, e.g. 123 for 123.7.
        var output = Output(() => player = Die());
        Assert.Contains("Analytics timing: category=Game session", output);
        Assert.Contains("Analytics event: category=Game session action=Died label=Progress value=" + (long)player.Distance.y, output);
        // The stub's path setter drops its cached dictionary, so MaxDistance below comes from the
        // file.
        PlayerPrefs.path = PlayerPrefs.path; // reads the saved file again
        Assert.Equal(player.Distance.y, GM.MaxDistance);
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Equal("Max distance: " + player.Distance.y + "m\nCurrent distance: " + player.Distance.y + "m", player.gameOverText.text);
        Assert.True(player.gameOverMenu.activeSelf);
        Assert.All(player.gameOverDisabling, hud => Assert.False(hud.activeSelf));
        Assert.False(Scenes.Click("Pause"));
        Assert.False(player.background.enabled);
        Assert.All(player.spawner.buildings, building => Assert.False(building.rigidbody.isKinematic));
    }

    [Fact]
    public void LowerDistanceLeavesTheBestStanding() {
        GM.MaxDistance = 50f;
        GM.MaxDistance = 20f;
        Assert.Equal(50f, GM.MaxDistance);
    }

    [Fact]
    public void RestartReloadsTheGame() {
        var dead = Die();
        // One frame after the click the old Player is destroyed and tests false; the new one
        // starts with 3 health at time scale 1.
        Assert.True(Scenes.Click("Restart"));
        Play(1);
        Assert.False(dead);
        Assert.Equal(3, Player.Instance.health);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("Game", Application.loadedLevelName);
    }

    [Fact]
    public void PauseFreezesAndResumes() {
        var player = Game();
        Play(5);
        Scenes.Click("Pause");
        float z = player.transform.position.z;
        Play(20);
        Assert.Equal(z, player.transform.position.z);
        Assert.True(Find<Pause>().img.enabled);
        Scenes.Click("Pause");
        Play(5);
        Assert.True(player.transform.position.z > z);
        Assert.False(Find<Pause>().img.enabled);
    }

    [Fact]
    public void BackgroundShowsRandomColumnsOrAppendedRows() {
        Game();
        // Default mode must give 8 line breaks among letters and digits; string mode gives a
        // partial first row of up to 8 and then full rows of 8.
        Play(10);
        var text = Find<Background>().GetComponent<TextMesh>().text;
        Assert.Equal(8, text.Count(c => c == '\n'));
        Assert.True(text.Replace("\n", "").All(char.IsLetterOrDigit) && text.Length > 8);

        Game();
        var background = Find<Background>();
        background.stringMode = true;
        background.speed = 0.1f;
        background.maxLength = 20;
        Play(100);
        text = background.GetComponent<TextMesh>().text;
        Assert.InRange(text.Length, 18, 29);
        Assert.Matches("^[a-zA-Z0-9]{0,8}\n([a-zA-Z0-9]{8}\n)+$", text);
    }

    [Fact]
    public void OldMovementMovesTheWorldAndDropsDestroyedObjects() {
        // Here the player stays at z 0 while the world moves toward it, and movingObjs drops its
        // one entry two frames after the bonus is destroyed.
        Player.usingNewMovement = false;
        var player = Game(maxCount: 1, distance: 40f);
        Play(6);
        var bonus = SpawnBonus(Bonus.BonusType.health);
        var building = Find<Building>().transform;
        float buildingZ = building.position.z;
        Play(5);
        Assert.Equal(0f, player.transform.position.z);
        Assert.True(building.position.z < buildingZ);
        Assert.True(bonus.transform.position.z < 20f);
        Assert.Single(player.movingObjs);
        Object.Destroy(bonus.gameObject);
        Play(2);
        Assert.Empty(player.movingObjs);
    }

    [Fact]
    public void EditorKeyOSpinsThePlayer() {
        var player = Game();
        Input.keyPressed = KeyCode.O;
        Play(3);
        Assert.NotEqual(Quaternion.identity, player.transform.rotation);
    }
}

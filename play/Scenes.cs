// The two scenes that Unity would load from the editor's scene files: their objects and inspector values.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each level in code; because Engine.Load holds back Awake until the builder returns, every
/// field set here is in place before any Awake runs.
/// </summary>
public static class Scenes {
    /// <summary>Registers level 0 "Menu" and level 1 "Game".</summary>
    public static void Register() {
        // The call order fixes the indices: Menu is level 0 and Game is level 1.
        Engine.AddLevel("Menu", Menu);
        Engine.AddLevel("Game", Game);
    }

    /// <summary>Clicks the shown button of that name; false when the loaded scene shows none.</summary>
    public static bool Click(string name) {
        // Matches the GameObject name and takes only enabled buttons on objects active in the
        // hierarchy, so Restart cannot be clicked while GameOverMenu is inactive; when several
        // match, the first registered wins.
        var button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == name && b.enabled);
        button?.onClick();
        return button != null;
    }

    static void Menu() {
        var menu = new GameObject("CubeMenu").AddComponent<CubeMenu>();
        menu.loadingIndicator = Label("Loading", "Loading...").gameObject;
        var play = Button("Play", "Play");
        play.onClick = menu.OnPlayButton;
        var more = Button("More", "More games");
        more.onClick = menu.OnMoarGames;
        menu.menuItems = new[] { play.gameObject, more.gameObject };
        menu.banner = new GameObject("Banner").AddComponent<Banner>();
        // With a non-empty id the stub BannerClient reports the ad loaded inside Banner's Start; a
        // null or empty id makes it report a failure.
        menu.banner.adUnitId = "menu-banner";

        var cutScene = new GameObject("CutScene").AddComponent<MenuCutScene>();
        cutScene.center = new GameObject("Center").transform;
        cutScene.cubes = new[] { Cube(3, 0, 0), Cube(0, 0, 4), Cube(-5, 1, 0) };
        cutScene.speeds = new[] { 1f, 2f, 3f };
        cutScene.axises = new[] { Vector3.up, new Vector3(1, 1, 0), new Vector3(0, 1, 1) };

        var bars = new GameObject("Bars").AddComponent<MenuGrows>();
        for (int i = 0; i < 4; i++) {
            // i * 2 - 3 gives x values of -3, -1, 1 and 3: four bars two apart, centred on x 0 at
            // z 10.
            var bar = Cube(i * 2 - 3, 2, 10);
            bar.localScale = new Vector3(1, 4, 1);
            bar.parent = bars.transform;
        }

        var rotator = Cube(2, 3, 0).gameObject.AddComponent<Rotator>();
        rotator.around = cutScene.center;
        rotator.axis = Vector3.up;
        rotator.speed = 2f;

        var tween = Label("Title", "CUBES").gameObject.AddComponent<Tween>();
        tween.amplitude = 10f;
        tween.speed = 2f;

        var music = new GameObject("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<MusicPlayer>().pitching = true;
        new GameObject("Analytics").AddComponent<SceneAnalytics>();
    }

    static void Game() {
        var body = GameObject.CreatePrimitive(PrimitiveType.Cube);
        body.name = "Player";
        // Tall enough to reach the buildings and the bonuses floating at 7.5.
        body.transform.position = new Vector3(0, 5, 0);
        // The cube collider has size 1, so this scale gives a box 6 tall around y 5, spanning y 2
        // to 8 in Engine's overlap test.
        body.transform.localScale = new Vector3(1, 6, 1);
        // Engine reports a pair only when one side is a trigger and one side has a Rigidbody, so
        // with both here the player can touch any other active collider, even one that has
        // neither.
        body.collider.isTrigger = true;
        body.AddComponent<Rigidbody>().useGravity = false;
        var player = body.AddComponent<Player>();
        player.health = 3;
        player.Speed = 1f;
        player.maxSpeed = 15f;
        body.AddComponent<TouchControls>();
        body.AddComponent<SwypeControls>().scale = 1f;
        body.AddComponent<ControlsManager>();

        var buildings = new GameObject("Buildings").AddComponent<BuildingSpawner>();
        buildings.mat = new Material("Building");
        buildings.distance = 300f;
        buildings.range = 40f;
        buildings.minScale = 3f;
        buildings.maxScale = 6f;
        buildings.minHeight = 5f;
        buildings.maxHeight = 15f;
        buildings.maxRotation = 90f;
        buildings.delay = 0.1f;
        buildings.maxCount = 60;
        player.spawner = buildings;

        var bonuses = new GameObject("Bonuses").AddComponent<BonusSpawner>();
        bonuses.matHealth = new Material("Health");
        bonuses.matBoost = new Material("Boost");
        bonuses.distance = 150f;
        bonuses.range = 30f;
        bonuses.delay = 1f;
        bonuses.lifeTime = 10f;

        new GameObject("Floor").AddComponent<FloorSpawner>().mat = new Material("Floor");
        var ground = GameObject.CreatePrimitive(PrimitiveType.Plane);
        ground.name = "Ground";
        ground.AddComponent<PlaneTextureMover>().mod = 0.001f;

        var background = new GameObject("Background");
        background.AddComponent<TextMesh>();
        player.background = background.AddComponent<Background>();
        player.background.size = 8;
        player.background.maxLength = 8;

        var distance = new GameObject("Distance").AddComponent<DistanceIndicator>();
        distance.gtext = distance.gameObject.AddComponent<GUIText>();

        var health = new GameObject("Health").AddComponent<HealthIndicator>();
        health.position = 40f;
        health.size = 40f;
        health.offset = 1.2f;
        health.textures = new GUITexture[5];
        for (int i = 0; i < 5; i++) {
            health.textures[i] = new GameObject("HealthIcon" + i).AddComponent<GUITexture>();
            // As children of Health, the icons share its active state, since activeInHierarchy
            // checks every parent.
            health.textures[i].transform.parent = health.transform;
        }

        var pause = new GameObject("PauseMenu").AddComponent<Pause>();
        pause.img = new GameObject("PauseImage").AddComponent<Image>();
        // Starts disabled, so Show leaves it out of the image list until something enables it.
        pause.img.enabled = false;
        var pauseButton = Button("Pause", "||");
        pauseButton.onClick = pause.OnPauseButtonClick;

        player.gameOverMenu = new GameObject("GameOverMenu");
        player.gameOverText = Label("GameOverText", "", player.gameOverMenu.transform);
        var restart = Button("Restart", "Restart", player.gameOverMenu.transform);
        restart.onClick = restart.gameObject.AddComponent<Restarter>().Restart;
        // Deactivated after its children exist, so its text and the Restart button drop out of
        // FindObjectsOfType, Show and Click until it is set active.
        player.gameOverMenu.SetActive(false);
        player.gameOverDisabling = new[] { distance.gameObject, health.gameObject, pauseButton.gameObject };
    }

    static Transform Cube(float x, float y, float z) {
        var cube = GameObject.CreatePrimitive(PrimitiveType.Cube).transform;
        cube.position = new Vector3(x, y, z);
        return cube;
    }

    static Text Label(string name, string text, Transform parent = null) {
        // Passing RectTransform makes the GameObject constructor use it as the object's transform
        // instead of a plain Transform.
        var label = new GameObject(name, typeof(RectTransform)).AddComponent<Text>();
        label.text = text;
        // A null parent leaves the label at the root, where the next Engine.Load destroys it
        // unless it is kept.
        label.transform.parent = parent;
        return label;
    }

    /// <summary>
    /// A button is a Text label with a Button added, so Show prints its text and Click finds it by
    /// the same name.
    /// </summary>
    static Button Button(string name, string text, Transform parent = null) =>
        Label(name, text, parent).gameObject.AddComponent<Button>();
}

/*
 * Drives the menu scene: Menu loads scene 0, sets the banner's ad unit and whether it is enabled,
 * and plays one frame, and Shown counts the menu as ready once the loading indicator is hidden and
 * every item is active. Tests then click buttons by name through Scenes.Click, step frames, and
 * check the loading fallback, scene changes, printed OpenURL and analytics lines, the animated
 * pieces, and the music player carried across loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class MenuTests : SceneTest {
    CubeMenu Menu(string adUnitId = "menu-banner", bool bannerEnabled = true) {
        Engine.Load(0);
        var menu = Find<CubeMenu>();
        menu.banner.adUnitId = adUnitId;
        menu.banner.enabled = bannerEnabled;
        Play(1);
        return menu;
    }

    static bool Shown(CubeMenu menu) => !menu.loadingIndicator.activeSelf && menu.menuItems.All(item => item.activeSelf);

    [Fact]
    public void LoadingWaitsForTheBannerAndFallsBackAfterTenSeconds() {
        // While the banner has not loaded, the items stay hidden and Play refuses clicks; the
        // fallback must land between 481 and 506 frames after loading.
        var menu = Menu(adUnitId: "");
        Assert.True(menu.loadingIndicator.activeSelf);
        Assert.False(Scenes.Click("Play"));
        Play(480);
        Assert.False(Shown(menu));
        Play(25);
        Assert.True(Shown(menu));
    }

    [Fact]
    public void LoadingShowsTheItemsAtOnceWithNoEnabledBanner() {
        Assert.True(Shown(Menu(adUnitId: "", bannerEnabled: false)));
    }

    [Fact]
    public void BannerLoadsItsAdAndTheMenuShows() {
        var menu = Menu();
        Assert.True(menu.banner.loaded);
        Assert.True(Shown(menu));
    }

    [Fact]
    public void PlayLoadsTheGameScene() {
        Menu();
        Assert.True(Scenes.Click("Play"));
        Play(1);
        Assert.Equal("Game", Application.loadedLevelName);
        Assert.True(Player.Instance);
    }

    [Fact]
    public void MoreGamesOpensTheStorePage() {
        Menu();
        Assert.Contains("OpenURL: " + CubeMenu.MOAR_GAMES_URL, Output(() => Scenes.Click("More")));
    }

    [Fact]
    public void MenuCubesOrbitBobSpinAndSwing() {
        Menu();
        var cutScene = Find<MenuCutScene>();
        var cube = cutScene.cubes[0];
        // The cube must move yet keep its distance from the center, so it orbits rather than
        // drifts.
        var radius = (cube.position - cutScene.center.position).magnitude;
        var start = cube.position;
        var bars = Find<MenuGrows>().transform;
        var heights = Enumerable.Range(0, bars.childCount).Select(i => bars.GetChild(i).position.y).ToArray();
        var rotator = Find<Rotator>();
        var orbitStart = rotator.transform.position;
        Play(10);
        Assert.NotEqual(start, cube.position);
        Assert.Equal(radius, (cube.position - cutScene.center.position).magnitude, 3);
        Assert.NotEqual(heights, Enumerable.Range(0, bars.childCount).Select(i => bars.GetChild(i).position.y));
        // Each bar bobs down from where it stands by at most half its height of 4.
        Assert.All(Enumerable.Range(0, bars.childCount), i => Assert.InRange(bars.GetChild(i).position.y, heights[i] - 2, heights[i]));
        Assert.NotEqual(orbitStart, rotator.transform.position);
        Assert.NotEqual(0f, Find<Tween>().transform.rotation.z);

        // With around cleared, the rotator must spin in place instead of orbiting.
        rotator.around = null;
        var spin = rotator.transform.rotation;
        var place = rotator.transform.position;
        Play(10);
        Assert.Equal(place, rotator.transform.position);
        Assert.NotEqual(spin, rotator.transform.rotation);
    }

    [Fact]
    public void MusicPlayerIsKeptAcrossLoadsAndPitchesWithSpeed() {
        Menu();
        Scenes.Click("Play");
        Play(50);
        var music = Find<MusicPlayer>();
        // Pitch is 0.8 plus half the speed's share of maxSpeed, e.g. 1.05 at half of it.
        Assert.Equal(0.8f + Player.Instance.Speed / Player.Instance.maxSpeed / 2, music.audio.pitch, 4);
        Engine.Load(0);
        Play(1);
        // After reloading the menu the same MusicPlayer is the only one and there is a single
        // AudioSource, so the kept player is not duplicated.
        Assert.Equal(new[] { music }, Object.FindObjectsOfType<MusicPlayer>());
        Assert.Single(Object.FindObjectsOfType<AudioSource>());
    }

    [Fact]
    public void SceneAnalyticsSendsOneScreenViewPerSceneChange() {
        var output = Output(() => {
            Menu();
            Scenes.Click("Play");
            Play(2);
            Engine.Load(1);
            Play(2);
        });
        // Loading Game again while already in Game adds no line, so only a change of scene is
        // counted.
        Assert.Equal(new[] { "Analytics screen: Menu", "Analytics screen: Game" },
            output.Split('\n').Where(line => line.StartsWith("Analytics screen")));
    }
}

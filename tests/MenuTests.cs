using System;
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The game keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The panel fields are filled again by BuildMenuScene each time a test needs a new scene.
/// </summary>
public class MenuTests
{
    GameObject loadingPanel, gameStartPanel, modePanel, levelPanel;
    Loading menu;

    public MenuTests()
    {
        // Reset destroys leftover objects and clears PlayerPrefs, time, the Admob instance and the
        // Unity Ads flags, so counts such as interstitialShows start from zero in every test.
        EngineStandIn.Reset();
        BuildMenuScene();
    }

    /// <summary>
    /// Loading gets its panels before any Frame, because its Start only runs on the first frame
    /// after it is added.
    /// </summary>
    void BuildMenuScene()
    {
        loadingPanel = new GameObject("loading");
        gameStartPanel = new GameObject("GameStart");
        modePanel = new GameObject("ModePanel");
        levelPanel = new GameObject("LevelPanel");
        menu = new GameObject("Canvas").AddComponent<Loading>();
        menu.loading = loadingPanel;
        menu.GameStart = gameStartPanel;
        menu.ModePanel = modePanel;
        menu.LevelPanel = levelPanel;
    }

    /// <summary>
    /// The active panels in the fixed order loading, GameStart, ModePanel, LevelPanel,
    /// space-joined; empty when none is active.
    /// </summary>
    string Showing() => string.Join(" ", new[] { loadingPanel, gameStartPanel, modePanel, levelPanel }.Where(p => p.activeSelf).Select(p => p.name));

    [Fact]
    public void FirstStartShowsTheSplashThenTheStartPanel()
    {
        // A zero-second frame runs Loading's Start at time 0 without letting any delayed Invoke
        // come due.
        EngineStandIn.Frame(0);
        Assert.Equal(new[] { "Native1", "Native2", "Native3", "Native4" }, Admob.Instance().nativeBanners);
        Assert.Equal(1, Admob.Instance().interstitialShows);
        Assert.Equal("loading", Showing());
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);

        // Time goes to 3 and then 6, so the test expects Native4 still shown at 3 s and removed at
        // some point after that, by 6 s.
        EngineStandIn.Frame(3);
        Assert.Contains("Native4", Admob.Instance().nativeBanners);
        EngineStandIn.Frame(3);
        Assert.DoesNotContain("Native4", Admob.Instance().nativeBanners);
        Assert.Equal("loading GameStart", Showing());
    }

    [Fact]
    public void BackFromTheGarageOpensTheModePanel()
    {
        // BackToMenu sets the static garageCarSelect to 1 and loads SampleScene, which destroys
        // the menu objects, so the scene is rebuilt below.
        new GameObject("Back").AddComponent<BackButtons>().BackToMenu();
        Assert.Equal("SampleScene", EngineStandIn.LoadedScene);

        BuildMenuScene();
        EngineStandIn.Frame(0);
        Assert.Equal("ModePanel", Showing());
        Assert.Equal(new[] { "Native3" }, Admob.Instance().nativeBanners);
        // The flag is expected back at zero once the rebuilt menu has started.
        Assert.Equal(0, BackButtons.garageCarSelect);
        Assert.Equal(0, Admob.Instance().interstitialShows);
    }

    [Fact]
    public void ButtonsSaveTheChoiceAndLoadTheNextScene()
    {
        EngineStandIn.Frame(0);
        menu.ChampionMode();
        Assert.Equal(2, PlayerPrefs.GetInt("Mode"));
        Assert.True(levelPanel.activeSelf);
        // The interstitial from the first frame plus one for the championship click.
        Assert.Equal(2, Admob.Instance().interstitialShows);

        menu.gameStart();
        Assert.Equal(new[] { "Native1", "Native2" }, Admob.Instance().nativeBanners);
        Assert.Equal("garage", EngineStandIn.LoadedScene);

        menu.freeMode();
        Assert.Equal(1, PlayerPrefs.GetInt("Mode"));
        Assert.Equal("AdLoading", EngineStandIn.LoadedScene);
        Assert.Equal(3, Admob.Instance().interstitialShows);

        for (int level = 1; level <= 6; level++)
        {
            // Loading another scene first changes LoadedScene, so each assertion proves that this
            // level button loaded AdLoading itself.
            SceneManager.LoadScene("SampleScene");
            typeof(Loading).GetMethod("Level" + level).Invoke(menu, null);
            Assert.Equal(level, PlayerPrefs.GetInt("Level"));
            Assert.Equal("AdLoading", EngineStandIn.LoadedScene);
        }
    }

    [Fact]
    public void StoreLinksAndSceneButtonsOpenTheirTargets()
    {
        menu.Moregames();
        Assert.Equal("https://play.google.com/store/apps/developer?id=Nordenia", EngineStandIn.OpenedUrl);
        menu.rateus();
        Assert.Equal("https://play.google.com/store/apps/details?id=com.mivevik.cars.drive.nitro.suv.apps", EngineStandIn.OpenedUrl);

        var scene = new GameObject("Scene").AddComponent<Scene>();
        var sample = new GameObject("Sample").AddComponent<Sample>();
        // Each pair is a button handler and the scene name it is expected to load.
        var buttons = new (Action click, string loads)[]
        {
            (scene.ForestRoad, "Freemode"), (scene.LakeScene, "race_track_lake"), (scene.MainScene, "SampleScene"),
            (sample.restart, "Freemode"), (sample.restarterrain, "race_track_lake"),
            (sample.ForestRoad, "Loadingscene"), (sample.LakeScene, "race_track_lake"),
        };
        foreach (var (click, loads) in buttons)
        {
            // An empty scene name clears LoadedScene, so a handler that loaded nothing would fail
            // the assertion.
            SceneManager.LoadScene("");
            click();
            Assert.Equal(loads, EngineStandIn.LoadedScene);
        }
    }

    [Fact]
    public void UnityAdsGoFirstElseTheAdmobInterstitial()
    {
        // After Reset the old AdsManager is destroyed and compares equal to null, so Instance
        // creates a new one and loads an interstitial; Unity Ads is not ready, so the call falls
        // back to Admob and shows it.
        AdsManager.Instance.ShowUnityAddAndAdmob();
        Assert.Equal(0, Advertisement.shows);
        Assert.Equal(1, Admob.Instance().interstitialShows);

        // Once Unity Ads is ready it is shown instead, and the interstitial count stays at one.
        Advertisement.ready = true;
        AdsManager.Instance.ShowUnityAddAndAdmob();
        Assert.Equal(1, Advertisement.shows);
        Assert.Equal(1, Admob.Instance().interstitialShows);
    }
}

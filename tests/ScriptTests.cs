/*
 * Checks the game's scripts by joining them through the Host helpers, each test building its own
 * objects and sending the messages a frame would. The coins, the unlock flag, saved prefs,
 * timeScale, the level asked for, the ad counters and the drawn lines are all static, so the
 * constructor resets them before every test and parallel runs are turned off, keeping two tests
 * from sharing them at once.
 */
using StartApp;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scripts joined as the host joins them (Host, from the example); the engine's, the ad SDK's and
// the game's shared state is static, so each test starts it afresh.
public class ScriptTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this constructor is the per-test reset; a
    /// static added to the engine, ad or game state must be cleared here too, or one test's coins
    /// or timeScale reach the next.
    /// </summary>
    public ScriptTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Application.loadedLevelName = null;
        Application.quitRequested = false;
        Application.openedURL = null;
        Gizmos.lines.Clear();
        StartAppWrapper.adReady = false;
        StartAppWrapper.adsShown = 0;
        LoadLevel.para = 0;
        LoadLevel.KilitInt = 0;
        CarControllerV2.Speed = 0;
    }

    [Fact]
    public void Map1RouteEarns5000()
    {
        var map = Host.Map<YolcuAlmaa>();
        // Stop's default speed is 0, so this stop counts; 12 passengers are expected aboard after
        // it.
        Host.Stop(map, map.AlinanDurak1);
        Assert.Equal(12, map.otobustekiYolcu);
        Host.Stop(map, map.BirakilanDurak1);
        // The drop-off pauses time, so OyunaDevam must come before the next stop: Host.Stop skips
        // its trigger steps while timeScale is 0.
        Assert.Equal((6, 1000, 0f, true), (map.otobustekiYolcu, LoadLevel.para, Time.timeScale, map.gorevbitti1.activeSelf));
        map.OyunaDevam();
        Host.Stop(map, map.AlinanDurak2);
        Host.Stop(map, map.BirakilanDurak2);
        // One ad is expected because the constructor zeroed adsShown and an ad is only counted
        // while adReady is set.
        Assert.Equal((2500, 1), (LoadLevel.para, StartAppWrapper.adsShown));
        map.OyunaDevam();
        Host.Stop(map, map.AlinanDurak3);
        Host.Stop(map, map.AlinanDurak4);
        Host.Stop(map, map.BirakilanDurak3);
        // The final 5000 must be saved under the "para" key, not only held in LoadLevel.para.
        Assert.Equal(5000, PlayerPrefs.GetInt("para"));
        Assert.Equal(("Money : 5000$", "Passenger : 5"), (map.paramiz.text, map.yolcuSayisi.text));
    }

    [Fact]
    public void StopsCountOnlyWhenSlowAndDropOffsOnlyAfterTheirPickup()
    {
        var map = Host.Map<YolcuAlmaa>();
        // At speed 5 the velocity's magnitude is 5, which CarControllerV2 copies into Speed on
        // each Update, so the stop is not counted and stays active.
        Host.Stop(map, map.AlinanDurak1, 5);
        Assert.Equal((0, true), (map.otobustekiYolcu, map.AlinanDurak1.activeSelf));
        // A drop-off before its pickup changes nothing: no passengers, no coins, time still
        // running.
        Host.Stop(map, map.BirakilanDurak1);
        Assert.Equal((0, 0, 1f), (map.otobustekiYolcu, LoadLevel.para, Time.timeScale));
        // dynamic lets one loop reach the same-named fields of two unrelated mission types; map 2
        // uses the "2." prefix that Host.Scene puts before each stop's tag.
        foreach (dynamic each in new MonoBehaviour[] { map, Host.Map<YolcuAlma2>("2.") })
        {
            Host.Stop(each, each.BirakilanDurak2);
            Host.Stop(each, each.BirakilanDurak3);
            Assert.Equal((0, 0, 1f), ((int)each.otobustekiYolcu, LoadLevel.para, Time.timeScale));
        }
    }

    [Fact]
    public void Map2RouteEarns4500AndEmptiesTheBus()
    {
        var map = Host.Map<YolcuAlma2>("2.");
        Host.Stop(map, map.AlinanDurak1);
        Host.Stop(map, map.BirakilanDurak1);
        map.OyunaDevam();
        Host.Stop(map, map.AlinanDurak2);
        Host.Stop(map, map.BirakilanDurak2);
        map.OyunaDevam();
        Host.Stop(map, map.AlinanDurak3);
        Host.Stop(map, map.BirakilanDurak3);
        Assert.Equal((4500, 0), (LoadLevel.para, map.otobustekiYolcu));
    }

    [Fact]
    public void PanelButtonsOfBothMaps()
    {
        foreach (dynamic map in new MonoBehaviour[] { Host.Map<YolcuAlmaa>(), Host.Map<YolcuAlma2>("2.") })
        {
            // Zeroed for each map, so the expected counts of 1 and 2 also hold on the second pass.
            StartAppWrapper.adsShown = 0;
            Time.timeScale = 0;
            map.gorevbitti1.SetActive(true);
            map.gorevbitti2.SetActive(true);
            map.OyunaDevam();
            Assert.Equal(1f, Time.timeScale);
            Assert.False(map.gorevbitti1.activeSelf || map.gorevbitti2.activeSelf);
            map.Map1Tamamlandi();
            Assert.Equal(("Menu", 1), (Application.loadedLevelName, StartAppWrapper.adsShown));
            // Cleared so that GeriDon's assertion cannot pass on the level left by Map1Tamamlandi.
            Application.loadedLevelName = null;
            map.GeriDon();
            Assert.Equal(("Menu", 2), (Application.loadedLevelName, StartAppWrapper.adsShown));
            map.Restart();
            Assert.Equal("Map1", Application.loadedLevelName);
            map.Exit();
            Assert.True(Application.quitRequested);
        }
    }

    [Fact]
    public void MountainMapCostsExactly7500()
    {
        // 7499 is one coin short: nothing is charged, the lock stays and no level loads; 7500 then
        // buys the map, leaving 0 coins and saving 1 under both keys.
        PlayerPrefs.SetInt("para", 7499);
        var menu = Host.Scene<DagKilit>(new GameObject("Menu"));
        menu.DagKilidi();
        Assert.Equal((7499, true), (LoadLevel.para, menu.Kilit.activeSelf));
        Assert.Null(Application.loadedLevelName);

        PlayerPrefs.SetInt("para", 7500);
        menu = Host.Scene<DagKilit>(new GameObject("Menu"));
        // Switched off first, so the later true shows that DagKilidi turned it on.
        menu.Loading.SetActive(false);
        menu.DagKilidi();
        Assert.Equal((0, false, true, "Map1"), (LoadLevel.para, menu.Kilit.activeSelf, menu.Loading.activeSelf, Application.loadedLevelName));
        Assert.Equal((0, 1, 1), (PlayerPrefs.GetInt("para"), PlayerPrefs.GetInt("KilitInt"), PlayerPrefs.GetInt("MapAlindi")));
    }

    [Fact]
    public void OwnedMountainMapLoadsWithoutChargeAndStaysUnlocked()
    {
        // With KilitInt already 1, Update hides the lock and DagKilidi loads Map1 while the 100
        // coins stay.
        PlayerPrefs.SetInt("KilitInt", 1);
        PlayerPrefs.SetInt("para", 100);
        var menu = Host.Scene<DagKilit>(new GameObject("Menu"));
        menu.gameObject.SendMessage("Update");
        Assert.False(menu.Kilit.activeSelf);
        menu.DagKilidi();
        Assert.Equal((100, false, "Map1"), (LoadLevel.para, menu.Kilit.activeSelf, Application.loadedLevelName));
    }

    [Fact]
    public void TouchButtonRisesToOneAndFallsToZero()
    {
        var button = new GameObject("Gas").AddComponent<NGUIController>();
        Time.deltaTime = 0.02f;
        // At deltaTime 0.02 one frame moves input by 0.1, from 0 to 0.1 when pressed and from 1 to
        // 0.9 when released; after 20 frames it must sit exactly at 1 or 0, so it stops there
        // rather than overshooting.
        foreach (var (pressed, afterOneFrame, afterMany) in new[] { (true, 0.1, 1f), (false, 0.9, 0f) })
        {
            button.gameObject.SendMessage("OnPress", pressed);
            for (int frame = 1; frame <= 20; frame++)
            {
                button.gameObject.SendMessage("Update");
                if (frame == 1)
                {
                    // Compared to 5 decimal places because float steps of 0.1 are not exact.
                    Assert.Equal(afterOneFrame, button.input, 5);
                }
            }
            Assert.Equal(afterMany, button.input);
        }
    }

    [Fact]
    public void BackKeyShowsAReadyAdElseQuits()
    {
        var plugin = new GameObject("StartAppBackPlugin");
        plugin.AddComponent<StartAppBackPlugin>();
        // The first Escape must find an ad ready; onBackPressed shows it and clears adReady, so
        // the second press is not taken and quitting follows.
        plugin.SendMessage("Start");
        Host.KeyUp(plugin, KeyCode.Escape);
        Assert.Equal((1, false), (StartAppWrapper.adsShown, Application.quitRequested));
        Host.KeyUp(plugin, KeyCode.Escape);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void StoreLinkIsHandedOn()
    {
        new GameObject("Reklam").AddComponent<Reklam>().ReklamOyun();
        // Only the prefix is checked.
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURL);
    }

    [Fact]
    public void PathDrawsALineBetweenEachPairOfNodes()
    {
        var path = new GameObject("Path");
        // The expected lines hold only the node positions, so the path's own Transform, which
        // GetComponentsInChildren returns first, must not become a point.
        path.transform.position = new Vector3(-1, -1, -1);
        path.AddComponent<PathScript>();
        var nodes = new Vector3[] { new Vector3(1, 0, 0), new Vector3(2, 0, 0), new Vector3(2, 0, 3) };
        foreach (var position in nodes)
        {
            var node = new GameObject("Node");
            node.transform.parent = path.transform;
            node.transform.position = position;
        }
        path.SendMessage("OnDrawGizmosSelected");
        // Three nodes give two lines, each white, in child order.
        Assert.Equal(new[] { (nodes[0], nodes[1], Color.white), (nodes[1], nodes[2], Color.white) }, Gizmos.lines);
    }

    [Fact]
    public void ArrayJoinsWithTheDelimiter()
    {
        Assert.Equal("1, 2, 3", new[] { 1, 2, 3 }.ToFormattedString(", "));
        // An empty array gives an empty string, not a lone delimiter.
        Assert.Equal("", new int[0].ToFormattedString(", "));
    }
}

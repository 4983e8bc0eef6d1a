/*
 * Checks start-up: progress restored from PlayerPrefs, the globalvars object kept across a level
 * load, the user id saved on a first online start, and the hard-coded name list.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void J1_offline_start_restores_progress_loads_launch1_and_survives_the_load()
    {
        PlayerPrefs.SetInt("level1score", 57);
        PlayerPrefs.SetInt("max_level", 4);
        var g = Globals();
        Assert.Equal("launch1", Application.loadedLevelName);
        Assert.Equal(57, g.level1score);
        Assert.Equal(4, g.max_level);
        // The same instance found before and after LoadLevel shows that globalvars persists across
        // loads.
        Assert.Same(g, GameObject.Find("globalvars").GetComponent<globalvars>());
        Application.LoadLevel("main menu");
        Assert.Same(g, GameObject.Find("globalvars").GetComponent<globalvars>());
        // Offline, no user id is stored, so the key reads as its default 0.
        Assert.Equal(0, PlayerPrefs.GetInt("user_id"));
    }

    [Fact]
    public void J1_online_first_start_saves_the_servers_id_and_a_later_start_posts_nothing()
    {
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        var g = Globals();
        EngineHost.Frame();
        // A first online start with no stored id sets max_level to 1 and saves the id in both
        // PlayerPrefs and globalvars.
        Assert.Equal(1, g.max_level);
        Assert.Equal(Board.UserId(Phone), PlayerPrefs.GetInt("user_id"));
        Assert.Equal(Board.UserId(Phone), g.user_id);

        EngineHost.Reset();
        // With 77 already stored, the id is taken from PlayerPrefs and left unchanged.
        PlayerPrefs.SetInt("user_id", 77);
        g = Globals();
        EngineHost.Frame();
        Assert.Equal(77, g.user_id);
        Assert.Equal(77, PlayerPrefs.GetInt("user_id"));
    }

    [Fact]
    public void J26_each_list_holds_its_own_copy_of_the_164_camp_names_in_order()
    {
        var a = new TempHardcodedList();
        var b = new TempHardcodedList();
        Assert.Equal(164, a.list.Count);
        Assert.Equal("Adamah Adventures", a.list[0]);
        Assert.Equal("Yeshivas Kayitz (Pittsburgh)", a.list[163]);
        // Clearing one list leaves the other at 164, so each instance builds its own list.
        a.list.Clear();
        Assert.Equal(164, b.list.Count);
    }
}

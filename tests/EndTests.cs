/*
 * Drives the end-of-level screen. EndScene sets up the shared globalvars, the saved lives and the
 * screen's text and star objects. A frame or a timed run then lets endoflevelscore do its work: it
 * totals the bonuses, saves the best score, the stars and the unlocked level, posts the score when
 * a connection is up, and moves on to the next scene.
 */
using UnityEngine;
using Xunit;

public class EndTests : GameTest
{
    /// <summary>
    /// A GameObject with a Renderer, so the texture a script picks can be read back through its
    /// material.
    /// </summary>
    static GameObject Shown() => new GameObject("shown").AddComponent<Renderer>().gameObject;

    static endoflevelscore EndScene(int level, int score, float timer, int lives, bool beaten)
    {
        var g = Globals(level);
        (g.currentscore, g.timer, g.levelbeat) = (score, timer, beaten);
        // The lives count is stored under SavedLevel, and the lives bonus follows it rather than
        // globalvars.
        PlayerPrefs.SetInt("SavedLevel", lives);
        var end = Add<endoflevelscore>();
        (end.prevscore, end.bonusscore, end.timebonusscore) = (new GameObject("a").AddComponent<TextMesh>(), new GameObject("b").AddComponent<TextMesh>(), new GameObject("c").AddComponent<TextMesh>());
        (end.star1, end.star2, end.star3, end.screen) = (Shown(), Shown(), Shown(), Shown());
        (end.staron, end.losescreentexture) = (Tex("staron"), Tex("lose"));
        return end;
    }

    static string Texture(GameObject shown) => shown.renderer.material.mainTexture?.name;

    [Fact]
    public void J22_end_of_level_adds_bonuses_saves_high_score_stars_and_unlock_then_leaves_after_10_seconds()
    {
        PlayerPrefs.SetInt("max_level", 3);
        var end = EndScene(3, 50, 30.4f, 2, false);
        EngineHost.Frame();
        // 50 points plus 2 lives × 10 plus 30 whole seconds (from 30.4) × 2 gives 50 + 20 + 60 =
        // 130, which earns all three stars.
        Assert.Equal(("High Score: 130", "Lives Bonus = 2 X 10", "Time Bonus = 30 X 2"), (end.prevscore.text, end.bonusscore.text, end.timebonusscore.text));
        // Finishing level 3 while max_level is 3 unlocks level 4, both in the preferences and in
        // globalvars.
        Assert.Equal((130, 3, 4), (PlayerPrefs.GetInt("level3score"), PlayerPrefs.GetInt("level3star"), PlayerPrefs.GetInt("max_level")));
        Assert.Equal(4, GameObject.Find("globalvars").GetComponent<globalvars>().max_level);
        // levelbeat is false here, so the screen takes the lose texture.
        Assert.Equal(new[] { "staron", "staron", "staron", "lose" }, new[] { end.star1, end.star2, end.star3, end.screen }.Select(Texture));
        EngineHost.Run(9.8f);
        Assert.Equal("launch1", Application.loadedLevelName);
        EngineHost.Run(0.2f);
        Assert.Equal("level select", Application.loadedLevelName);
    }

    [Fact]
    public void J22_no_lives_no_bonus_a_low_score_earns_no_star_and_keeps_the_saved_best()
    {
        PlayerPrefs.SetInt("level4score", 45);
        var end = EndScene(4, 40, 60, 0, true);
        EngineHost.Frame();
        // 40 does not beat the saved 45, so the label reads Score instead of High Score. With no
        // lives, both bonuses are 0 even with 60 s left.
        Assert.Equal(("Score: 40", "Lives Bonus = 0", "Time Bonus = 0"), (end.prevscore.text, end.bonusscore.text, end.timebonusscore.text));
        Assert.Equal((45, 0, 0), (PlayerPrefs.GetInt("level4score"), PlayerPrefs.GetInt("level4star"), PlayerPrefs.GetInt("max_level")));
        Assert.All(new[] { end.star1, end.star2, end.star3, end.screen }, s => Assert.Null(Texture(s)));
    }

    [Theory]
    [InlineData(2, "", "gotoregister")]
    [InlineData(2, "yes", "level select")]
    [InlineData(8, "", "endstage2")]
    public void J22_the_scene_after_the_end_of_level(int level, string verified, string scene)
    {
        // An empty verify_email sends level 2 on to gotoregister and yes sends it to level select;
        // level 8 goes to endstage2 whatever the value.
        PlayerPrefs.SetString("verify_email", verified);
        EndScene(level, 0, 0, 0, true);
        EngineHost.Run(10.1f);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void J22_the_score_is_posted_to_the_scoreboard_after_a_first_run()
    {
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        PlayerPrefs.SetString("playercamp", "Camp Stone");
        EndScene(6, 20, 10, 1, true);
        EngineHost.Run(0.1f);
        Assert.Equal(Board.UserId(Phone), PlayerPrefs.GetInt("user_id"));
        // 20 + 1 × 10 + 10 × 2 = 50 reaches the in-process scoreboard under the id it gave this
        // machine.
        Assert.Equal(50, Board.Score(Phone, 6));
    }

    [Fact]
    public void J22_end_music_plays_and_the_end_button_picks_the_next_scene()
    {
        Add<endlevelmusic>().MusicClip = new AudioClip { name = "win" };
        EngineHost.Frame();
        Assert.Contains("PlayOneShot win", EngineHost.Log);
        var g = Globals();
        foreach (var (level, scene) in new[] { (8, "endstage2"), (5, "gotoregister"), (3, "level select") })
        {
            g.current_level = level;
            Add<LevelEndButton>();
            EngineHost.Frame();
            EngineHost.Click(1000, 580);
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }
}

/*
 * Drives the menu, settings, pause and tutorial scripts through touches, clicks and timed runs. It
 * checks the scene each one loads, the preferences it saves and the textures it shows. Touch tests
 * rely on the stub camera's one unit per pixel: with a camera at z −10 and a 100-unit box at the
 * origin, the screen centre at 568 by 320 is a hit. Every load empties the scene, so tests add new
 * objects after each one.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Brackets the delay: the scene must not have loaded 0.1 s before the time and must have
    /// loaded 0.1 s after it.
    /// </summary>
    static void AssertLoadsAfter(float seconds, string scene)
    {
        EngineHost.Run(seconds - 0.1f);
        Assert.NotEqual(scene, Application.loadedLevelName);
        EngineHost.Run(0.2f);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void J2_launch_topit_and_toplevels_load_their_scene_after_1_2_and_5_seconds()
    {
        Add<launch>().level = "main menu";
        AssertLoadsAfter(1, "main menu");
        // The load emptied the scene, so globalvars and topit are added afresh; topit goes to
        // level plus the current level number, here level3.
        Globals(3);
        Add<topit>();
        AssertLoadsAfter(2, "level3");
        Add<toplevels>();
        AssertLoadsAfter(5, "level select");
    }

    [Fact]
    public void J3_a_screen_over_1136_by_640_is_capped_and_a_smaller_one_left_alone()
    {
        // This is larger than 1136 by 640, so camerascript must shrink it and turn full screen on.
        Screen.SetResolution(2048, 1536, false);
        Add<camerascript>();
        Assert.Equal((1136, 640, true), (Screen.width, Screen.height, Screen.fullScreen));
        Screen.SetResolution(800, 480, false);
        Add<camerascript>();
        Assert.Equal((800, 480, false), (Screen.width, Screen.height, Screen.fullScreen));
    }

    /// <summary>A camera looking along z and a 3D button in front of it at the screen's centre.</summary>
    static GameObject Button3D(string tag)
    {
        var camera = new GameObject("camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        var button = new GameObject("button") { tag = tag };
        // The box spans −50 to 50 in x and y round the origin, which lies on the camera's axis.
        button.AddComponent<Collider>().size = new Vector3(100, 100, 1);
        return button;
    }

    static void TouchAndFrame(float x, float y)
    {
        EngineHost.Touch(x, y);
        EngineHost.Frame();
    }

    [Fact]
    public void J4_main_menu_touches_on_3D_buttons_open_urls_and_load_scenes()
    {
        var button = Button3D("leaderbtn");
        Add<touchmainmenu>().level = "level select";
        // 10,10 maps to 558 units left of the axis and 310 below it, outside the box, so nothing
        // opens.
        TouchAndFrame(10, 10);
        Assert.Empty(EngineHost.OpenedUrls);
        TouchAndFrame(568, 320);
        Assert.Equal("http://leaderboard.example/#clean-page-three", Assert.Single(EngineHost.OpenedUrls));
        // A touch that is moving rather than beginning must not press the button, even after the
        // button becomes the level select one.
        EngineHost.Touch(568, 320, TouchPhase.Moved);
        button.tag = "levelselectbtn";
        EngineHost.Frame();
        Assert.Equal("", Application.loadedLevelName);
        TouchAndFrame(568, 320);
        Assert.Equal("level select", Application.loadedLevelName);

        // The load emptied the scene, so a new camera and button are made.
        Button3D("settingsbtn");
        Add<touchmainmenusettings>();
        TouchAndFrame(568, 320);
        Assert.Equal("settings", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("levelselectbtn", 1, "tut1")]
    [InlineData("levelselectbtn", 3, "level3")]
    [InlineData("backbtn", 3, "main menu")]
    public void J5_level_select_touches_load_the_tutorial_a_level_or_the_main_menu(string tag, int level, string scene)
    {
        // touchlevelselect sits on the button itself; level 1 leads to the tutorial, and other
        // levels lead to level plus their number.
        LevelButton(Button3D(tag), level);
        TouchAndFrame(568, 320);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    static void LevelButton(GameObject button, int level)
    {
        button.AddComponent<AudioSource>();
        button.AddComponent<touchlevelselect>().level = level;
    }

    [Fact]
    public void J5_of_several_level_buttons_only_the_tapped_one_loads_its_level()
    {
        // This button is placed 300 units to the right, so a touch at the centre misses its box;
        // its script must ignore the hit on the other button.
        var other = new GameObject("other") { tag = "levelselectbtn" };
        other.transform.position = new Vector3(300, 0, 0);
        other.AddComponent<Collider>().size = new Vector3(100, 100, 1);
        LevelButton(other, 5);
        LevelButton(Button3D("levelselectbtn"), 3);
        TouchAndFrame(568, 320);
        Assert.Equal("level3", Application.loadedLevelName);
    }

    static levelmenu Entry(int level)
    {
        var entry = Add<levelmenu>("entry");
        entry.level = level;
        return entry;
    }

    [Fact]
    public void J6_an_unlocked_level_entry_sets_up_the_level_and_loads_it()
    {
        var g = Globals();
        g.max_level = 13;
        g.levelbeat = true;
        g.currentscore = 99;
        g.timer = 5;
        g.playerlives = 1;
        // With max_level at 13, level 3 is open: the entry resets the run's state and loads
        // level3.
        Entry(3).gameObject.SendMessage("OnMouseUp");
        Assert.Equal("level3", Application.loadedLevelName);
        // Level 3 sets enemy lives to 2, 2, 1 and 1, a score of 0, a 123 s timer and 3 player
        // lives; level 9 below sets 3, 2 and 4 and loads topit.
        Assert.Equal((3, false, 2, 2, 1, 1), (g.current_level, g.levelbeat, g.enemy1lives, g.enemy2lives, g.enemy3lives, g.enemy4lives));
        Assert.Equal((0, 123f, 3), (g.currentscore, g.timer, g.playerlives));
        Entry(9).gameObject.SendMessage("OnMouseUp");
        Assert.Equal("topit", Application.loadedLevelName);
        Assert.Equal((3, 2, 4), (g.enemy1lives, g.enemy2lives, g.enemy3lives));
        Entry(1).gameObject.SendMessage("OnMouseUp");
        Assert.Equal("tut1", Application.loadedLevelName);
    }

    [Fact]
    public void J6_swipes_locked_levels_help_and_leaderboard_entries()
    {
        var g = Globals();
        g.swiping = true;
        // While swiping is set, a release does nothing. Once it is cleared, entry 2 records level
        // 2 and loads launch1.
        Entry(2).gameObject.SendMessage("OnMouseUp");
        Assert.Equal(1, g.current_level);
        g.swiping = false;
        Entry(2).gameObject.SendMessage("OnMouseUp");
        Assert.Equal(2, g.current_level);
        Assert.Equal("launch1", Application.loadedLevelName);
        var help = Entry(4);
        // A help entry sets the shared helplevel flag, which the last tutorial page reads.
        help.helplevel = true;
        help.gameObject.SendMessage("OnMouseUp");
        Assert.True(g.helplevel);
        Assert.Equal("tut1", Application.loadedLevelName);
        var board = Entry(4);
        board.leaderboards = true;
        board.gameObject.SendMessage("OnMouseUp");
        Assert.Equal("http://www.game-scores.example/#scoreboard", Assert.Single(EngineHost.OpenedUrls));
    }

    [Theory]
    [InlineData("Camp Hess Kramer (Wilshire Boulevard Temple Camps)", "Camp Hess Kramer (Wilshire\n Boulevard Temple Camps)")]
    [InlineData("Camp Stone", "Camp Stone")]
    [InlineData("Camp Kinneret-Biluim", "Camp Kinneret-Biluim")]
    public void J8_showcamp_scales_to_the_screen_and_breaks_a_long_name_after_its_middle(string camp, string shown)
    {
        PlayerPrefs.SetString("playercamp", camp);
        var show = Add<showcamp>();
        // The background is half the screen in each axis, and it is drawn stretched to the full
        // 1136 by 640.
        show.background = Tex("background", 568, 320);
        EngineHost.Frame();
        Assert.Equal(new Rect(0, 0, 1136, 640), Drawn("background").Rect);
        // The name box is half the screen wide and sits a quarter in from the left (284 of 1136).
        // The 50-character name breaks before the first space past its middle, after Wilshire.
        // Camp Kinneret-Biluim has no space after its middle and stays whole.
        Assert.Equal(new Rect(284, 112, 568, 128), Drawn(shown).Rect);
    }

    /// <summary>The five shirts of the settings screen and a selector whose own GUITexture is the touch area.</summary>
    static GUITexture[] Shirts(Component selector)
    {
        var shirts = new GUITexture[5];
        for (int i = 1; i <= 5; i++)
        {
            // Each shirt is tagged shirt1 to shirt5, and the selector's shirtN, shirtNon and
            // shirtNoff fields are filled by reflection.
            shirts[i - 1] = new GameObject("shirt" + i) { tag = "shirt" + i }.AddComponent<GUITexture>();
            Set(selector, "shirt" + i, shirts[i - 1]);
            Set(selector, "shirt" + i + "on", Tex("on" + i));
            Set(selector, "shirt" + i + "off", Tex("off" + i));
        }
        return shirts;
    }

    static GUITexture TouchArea(Component c)
    {
        var area = c.gameObject.AddComponent<GUITexture>();
        // A 50-pixel square from 100,100: a touch at 120,120 falls inside it and one at 10,10
        // outside.
        area.pixelInset = new Rect(100, 100, 50, 50);
        return area;
    }

    static string[] Shown(GUITexture[] shirts) => shirts.Select(s => s.texture?.name).ToArray();

    [Theory]
    [InlineData(typeof(purple), "purple", 1)]
    [InlineData(typeof(yellow), "yellow", 2)]
    [InlineData(typeof(RedShirtSelector), "red", 3)]
    [InlineData(typeof(blue), "blue", 4)]
    [InlineData(typeof(green), "green", 5)]
    public void J9_touching_a_shirt_saves_it_and_lights_it_alone(Type selector, string colour, int lit)
    {
        var c = Add(selector, "selector");
        var shirts = Shirts(c);
        TouchArea(c);
        TouchAndFrame(10, 10);
        Assert.Equal("", PlayerPrefs.GetString("playersprite"));
        TouchAndFrame(120, 120);
        Assert.Equal(colour, PlayerPrefs.GetString("playersprite"));
        // Only the picked shirt shows its on texture; the other four show off.
        Assert.Equal(Enumerable.Range(1, 5).Select(i => (i == lit ? "on" : "off") + i), Shown(shirts));
    }

    [Fact]
    public void J9_start_restores_the_saved_shirt_and_playercolor_shows_it()
    {
        PlayerPrefs.SetString("playersprite", "blue");
        var picker = Shirts(Add<blue>());
        var display = Shirts(Add<playercolor>());
        EngineHost.Frame();
        // blue was saved before Start, so the fourth shirt is lit in the picker, and playercolor
        // mirrors it.
        Assert.Equal(new[] { "off1", "off2", "off3", "on4", "off5" }, Shown(picker));
        Assert.Equal(Shown(picker), Shown(display));
    }

    [Fact]
    public void J10_settings_back_button_destroys_the_kept_shirts_and_loads_the_main_menu()
    {
        var back = Add<settingsgotomenu>();
        var shirts = Shirts(Add<blue>());
        // Kept across loads, the shirts survive unless settingsgotomenu destroys them itself; a
        // destroyed object tests false.
        foreach (var s in shirts) UnityEngine.Object.DontDestroyOnLoad(s);
        TouchArea(back);
        TouchAndFrame(120, 120);
        Assert.Equal("main menu", Application.loadedLevelName);
        Assert.All(shirts, s => Assert.False(s.gameObject));
    }

    [Fact]
    public void J10_settings_buttons_load_the_main_menu_and_the_levels()
    {
        var buttons = Add<settingsgotolevels>();
        buttons.mainmenu = "main menu";
        buttons.levels = "level select";
        EngineHost.Frame();
        // The main menu button is 60 right of the centre and the levels button 100 left of it. The
        // second scene needs new buttons because the load emptied it.
        EngineHost.Click(568 + 60, 320);
        Assert.Equal("main menu", Application.loadedLevelName);
        buttons = Add<settingsgotolevels>();
        buttons.levels = "level select";
        EngineHost.Frame();
        EngineHost.Click(568 - 100, 320);
        Assert.Equal("level select", Application.loadedLevelName);
    }

    [Fact]
    public void J11_sound_button_saves_the_volume_at_start_and_toggles_it()
    {
        var sound = Add<soundsettings>();
        sound.soundsettingsbtn = TouchArea(sound);
        sound.soundtexton = Tex("on");
        sound.soundtextoff = Tex("off");
        // With nothing saved, Start stores on and shows the on texture.
        EngineHost.Frame();
        Assert.Equal(("on", "on"), (PlayerPrefs.GetString("playersound"), sound.soundsettingsbtn.texture.name));
        TouchAndFrame(120, 120);
        // Off mutes sound through volume 0 and pause; on restores volume 1 and unpauses.
        Assert.Equal(("off", "off", 0f, true), (PlayerPrefs.GetString("playersound"), sound.soundsettingsbtn.texture.name, AudioListener.volume, AudioListener.pause));
        TouchAndFrame(120, 120);
        Assert.Equal(("on", "on", 1f, false), (PlayerPrefs.GetString("playersound"), sound.soundsettingsbtn.texture.name, AudioListener.volume, AudioListener.pause));
    }

    [Fact]
    public void J12_pause_freezes_time_and_sound_resumes_and_leaves_for_the_main_menu()
    {
        PlayerPrefs.SetString("playersound", "off");
        var pause = Add<pause>();
        EngineHost.Frame();
        // Without btnTexture, the script logs this error, and the saved off setting mutes sound at
        // Start.
        Assert.Contains("ERROR Please assign a texture on the inspector", EngineHost.Log);
        Assert.Equal((0f, true), (AudioListener.volume, AudioListener.pause));
        pause.btnTexture = Tex("pause");
        AudioListener.pause = false;
        // The top-right corner is the pause button: time stops and the label becomes Play.
        EngineHost.Click(1130, 10);
        Assert.Equal((0f, true, "Play"), (Time.timeScale, AudioListener.pause, pause.PauseLabel));
        EngineHost.Frame();
        // 40 right of centre resumes. After pausing again, 100 left of centre loads scene index 2
        // with time and sound restored.
        EngineHost.Click(568 + 40, 320);
        Assert.Equal((1f, false, "Pause"), (Time.timeScale, AudioListener.pause, pause.PauseLabel));
        EngineHost.Click(1130, 10);
        EngineHost.Frame();
        EngineHost.Click(568 - 100, 320);
        Assert.Equal((1f, false, 2), (Time.timeScale, AudioListener.pause, Application.loadedLevel));
    }

    [Theory]
    [InlineData(typeof(TutorialTwoBack), 60, "tut1")]
    [InlineData(typeof(TutorialThreeBack), 60, "tut2")]
    [InlineData(typeof(TutorialThreeNext), 1000, "tut4")]
    [InlineData(typeof(TutorialFourBack), 60, "tut3")]
    [InlineData(typeof(TutorialFourNext), 1000, "tut5")]
    [InlineData(typeof(TutorialOneNext), 1000, "tut2")]
    public void J13_tutorial_buttons_load_their_pages(Type page, float x, string scene)
    {
        var c = Add(page, "page");
        // Only these two pages take their target scene from a field; the others load theirs with
        // nothing set.
        if (page == typeof(TutorialOneNext)) Set(c, "level", "tut2");
        if (page == typeof(TutorialTwoBack)) Set(c, "levelback", "tut1");
        EngineHost.Frame();
        // Back buttons sit at x 60 and next buttons at x 1000, both at y 580.
        EngineHost.Click(x, 580);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void J13_the_last_tutorial_page_goes_back_where_help_was_opened()
    {
        var g = Globals();
        foreach (var (helpmain, helplevel, scene) in new[] { (true, false, "main menu"), (false, true, "level select"), (false, false, "level1") })
        {
            (g.helpmain, g.helplevel) = (helpmain, helplevel);
            Add<TutorialTwoNext>().levelforward = "level1";
            EngineHost.Frame();
            EngineHost.Click(1000, 580);
            // Help opened from the main menu returns there, and help opened from a level entry
            // returns to level select; otherwise the page goes on to levelforward. Both flags are
            // cleared.
            Assert.Equal((scene, false, false), (Application.loadedLevelName, g.helpmain, g.helplevel));
        }
    }

    [Fact]
    public void J23_register_prompt_buttons()
    {
        Add<gotoregister>().level = "register";
        EngineHost.Frame();
        // The register button is 100 above the bottom centre, and the level select button is 40
        // above it.
        EngineHost.Click(568, 640 - 100);
        Assert.Equal("register", Application.loadedLevelName);
        Add<gotoregister>();
        EngineHost.Frame();
        EngineHost.Click(568, 640 - 40);
        Assert.Equal("level select", Application.loadedLevelName);
    }
}

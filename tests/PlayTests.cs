/*
 * Exercises the level's gameplay components by building small object graphs by hand, driving the
 * engine host frame by frame or over simulated seconds, and asserting on transforms, velocities,
 * GUI text, loaded level names and the host's log. Scene builders such as BallScene and Goal fill
 * in the fields a component reads before it runs, so each test sets only the few values it varies.
 * Hit delivers OnCollisionEnter by message with a freshly tagged object, and the tag is what tells
 * wall, player and goal contacts apart. Timed steps are checked with one run just before and one
 * just after each expected change.
 */
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
    /// <summary>
    /// Clips carry only a name, and that name is what shows up in host log entries such as the
    /// looped gamesound play.
    /// </summary>
    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>A level scene: globalvars, the avatar and the ball with its GUI.</summary>
    static ball BallScene()
    {
        var g = Globals();
        // Two lives and a stored score of 40 are what the first test expects to see as the high
        // score text and as two blank life icons beside one showing lifeoff.
        g.playerlives = 2;
        g.level1score = 40;
        var avatar = new GameObject("avatar");
        // The avatar needs its own Rigidbody because the tests read and expect changes to its
        // velocity after the countdown and on wall contacts.
        avatar.AddComponent<Rigidbody>();
        var b = Add<ball>("ball");
        b.gameObject.AddComponent<Rigidbody>();
        b.av = avatar.transform;
        b.countdown = new GameObject("countdown").AddComponent<GUITexture>();
        (b.steady, b.go, b.lifeoff) = (Tex("steady"), Tex("go"), Tex("lifeoff"));
        (b.score, b.prevscore, b.guilives) = (new GameObject("score").AddComponent<GUIText>(), new GameObject("prev").AddComponent<GUIText>(), new GameObject("lives").AddComponent<GUIText>());
        (b.life1, b.life2, b.life3) = (new GameObject("l1").AddComponent<GUITexture>(), new GameObject("l2").AddComponent<GUITexture>(), new GameObject("l3").AddComponent<GUITexture>());
        (b.gamesound, b.ballhitwall, b.gameend, b.powerglovestart) = (Clip("gamesound"), Clip("ballhitwall"), Clip("gameend"), Clip("powerglovestart"));
        return b;
    }

    /// <summary>
    /// Each call creates a new object carrying the tag, so the tag is the only thing that differs
    /// between contacts in these tests.
    /// </summary>
    static void Hit(Component c, string tag) => c.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject(tag) { tag = tag }));

    [Fact]
    public void J14_ball_start_shows_score_and_lives_counts_down_then_launches()
    {
        var b = BallScene();
        // The first frame runs start-up, which is when the previous score and the life icons are
        // expected to be filled in.
        EngineHost.Frame();
        Assert.Equal("High Score: 40", b.prevscore.text);
        // The null-conditional keeps an icon with no texture from throwing, and it yields null for
        // the two lit lives.
        Assert.Equal(new[] { null, null, "lifeoff" }, new[] { b.life1, b.life2, b.life3 }.Select(l => l.texture?.name));
        // The countdown steps are a second apart: steady by 1.5 s, go by 2.5 s, the countdown
        // object destroyed by 3.5 s and the avatar launched by 4.5 s.
        EngineHost.Run(1.5f);
        Assert.Equal("steady", b.countdown.texture.name);
        EngineHost.Run(1);
        Assert.Equal("go", b.countdown.texture.name);
        EngineHost.Run(1);
        // Unity's implicit bool on an object is false once it has been destroyed, which is what
        // this checks.
        Assert.False(b.countdown);
        Assert.Equal(Vector3.zero, b.av.rigidbody.velocity);
        EngineHost.Run(1);
        Assert.Equal(new Vector3(0, 0, 10000), b.av.rigidbody.velocity);
        Assert.Contains("Play gamesound (loop)", EngineHost.Log);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void J14_wall_contacts_relaunch_the_ball_from_the_avatar_or_end_the_game()
    {
        var b = BallScene();
        // The avatar is placed off-centre so the relaunch can be traced: the ball is expected at
        // the avatar's x and y, (5, 30), with z forced to 0.
        b.av.position = new Vector3(5, 30, 40);
        b.av.rigidbody.velocity = Vector3.one;
        // Two different wall tags in a row: the ball is expected back at the relaunch point with
        // the avatar stopped, z speed 20 and an upward y speed between 15 and 20.
        Hit(b, "blockshot5");
        Hit(b, "blockshot3");
        Assert.Equal((new Vector3(5, 30, 0), Vector3.zero, 20f), (b.transform.position, b.av.rigidbody.velocity, b.rigidbody.velocity.z));
        Assert.InRange(b.rigidbody.velocity.y, 15, 20);
        b.transform.position = Vector3.zero;
        // From the origin, blockshot1 moves the ball only after a delay between 0.4 s and 0.6 s,
        // onto the same relaunch point.
        Hit(b, "blockshot1");
        EngineHost.Run(0.4f);
        Assert.Equal(Vector3.zero, b.transform.position);
        EngineHost.Run(0.2f);
        Assert.Equal(new Vector3(5, 30, 0), b.transform.position);
        // With wallshot already set, a further blockshot1 ends the game instead of relaunching.
        b.wallshot = true;
        Hit(b, "blockshot1");
        Assert.True(b.gameover);
        // The level changes between 2.9 s and 3.1 s after gameover; until then launch1, loaded
        // when Globals set up, is still current.
        EngineHost.Run(2.9f);
        Assert.Equal("launch1", Application.loadedLevelName);
        EngineHost.Run(0.2f);
        Assert.Equal("endoflevel", Application.loadedLevelName);
        // Exactly one gameend one-shot is expected, and no power-glove sound, since this scene
        // leaves powergloveearned unset.
        Assert.Single(EngineHost.Log, "PlayOneShot gameend");
        Assert.DoesNotContain("PlayOneShot powerglovestart", EngineHost.Log);
    }

    [Fact]
    public void J14_a_player_hit_in_the_power_glove_window_spawns_powerup1()
    {
        var b = BallScene();
        b.powergloveearned = true;
        b.powerglovetime = 1;
        b.powerup1 = new GameObject("powerup1").transform;
        b.powerup1pos = new Vector3(1, 2, 3);
        // A player hit with no wall contact before it spawns nothing, even two seconds later.
        Hit(b, "ball");
        EngineHost.Run(2);
        Assert.Null(GameObject.Find("powerup1(Clone)"));
        // The ball's velocity is made nonzero before the player hit so that the stop to zero can
        // be observed.
        void WallThenPlayer()
        {
            Hit(b, "blockshot5");
            EngineHost.Run(1.25f);
            b.rigidbody.velocity = Vector3.one;
            Hit(b, "ball");
        }
        WallThenPlayer();
        Assert.Contains("PlayOneShot powerglovestart", EngineHost.Log);
        Assert.Equal(Vector3.zero, b.rigidbody.velocity);
        // The powerup appears between 1.3 s and 1.5 s after the player hit, as a clone named from
        // powerup1, at powerup1pos.
        EngineHost.Run(1.3f);
        Assert.Null(GameObject.Find("powerup1(Clone)"));
        EngineHost.Run(0.2f);
        Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("powerup1(Clone)").transform.position);
        // A second wall-then-player sequence still stops the ball.
        WallThenPlayer();
        Assert.Equal(Vector3.zero, b.rigidbody.velocity);
    }

    /// <summary>A goal whose fields are set before it wakes, as a scene sets them, and a player.</summary>
    static boundary Goal(int savedLives, bool shooting)
    {
        var g = Globals(4);
        // Remaining lives are kept in PlayerPrefs under SavedLevel: the goal shows 2 from here and
        // leaves 1 after a costly goal.
        PlayerPrefs.SetInt("SavedLevel", savedLives);
        // The shooting flag on the Player-tagged force decides the case: with false, a goal costs
        // no life.
        new GameObject("player") { tag = "Player" }.AddComponent<force>().shooting = shooting;
        var go = new GameObject("goal");
        // Adding the component while inactive defers Awake until SetActive(true), so guilives is
        // already assigned when the goal first runs, as scene fields would be.
        go.SetActive(false);
        var goal = go.AddComponent<boundary>();
        goal.guilives = new GameObject("lives").AddComponent<GUIText>();
        go.SetActive(true);
        return goal;
    }

    [Fact]
    public void J15_a_goal_while_shooting_costs_a_life_and_at_zero_lives_goes_to_level_select()
    {
        var goal = Goal(2, true);
        Assert.Equal("Lives : 2", goal.guilives.text);
        Hit(goal, "ball");
        Assert.Equal(("Lives : 1", 1, "level4"), (goal.guilives.text, PlayerPrefs.GetInt("SavedLevel"), Application.loadedLevelName));
        // From zero saved lives, a goal sets SavedLevel to 3 and loads level select instead of the
        // level.
        Hit(Goal(0, true), "ball");
        Assert.Equal((3, "level select"), (PlayerPrefs.GetInt("SavedLevel"), Application.loadedLevelName));
        // Not shooting, lives stay at 2 while level4 is still loaded.
        Hit(Goal(2, false), "ball");
        Assert.Equal((2, "level4"), (PlayerPrefs.GetInt("SavedLevel"), Application.loadedLevelName));
    }

    [Fact]
    public void J16_force_uses_the_saved_sprite_and_fire_charges_the_bar()
    {
        // The saved sprite colour picks the texture names player_red and player_red_off.
        PlayerPrefs.SetString("playersprite", "red");
        var f = new GameObject("player").AddComponent<force>();
        f.playersprite = new GameObject("sprite");
        var sprite = f.playersprite.AddComponent<Renderer>().material;
        f.powerbar = new GameObject("bar").AddComponent<GUITexture>();
        // The starting inset, y 100 and height 50, is expected to be replaced on the first idle
        // frame by y 2 and height 430.
        f.powerbar.pixelInset = new Rect(0, 100, 20, 50);
        EngineHost.Frame();
        Assert.Equal(("player_red_off", 2f, 430f), (sprite.mainTexture.name, f.powerbar.pixelInset.y, f.powerbar.pixelInset.height));
        EngineHost.Button("Fire1", true);
        EngineHost.Frame();
        // One frame with Fire1 held turns the sprite on, sets pushPower to 21650 and collapses the
        // bar to height 0 at y 431.
        Assert.Equal(("player_red", 21650, 431f, 0f), (sprite.mainTexture.name, f.pushPower, f.powerbar.pixelInset.y, f.powerbar.pixelInset.height));
        EngineHost.Button("Fire1", false);
        EngineHost.Frame();
        // Release clears increasing and sets firingtime one second ahead of the current time; the
        // next frame restores pushPower 8000 and the idle bar.
        Assert.Equal(("player_red_off", false, Time.time + 1), (sprite.mainTexture.name, f.increasing, f.firingtime));
        EngineHost.Frame();
        Assert.Equal((8000, 2f, 430f), (f.pushPower, f.powerbar.pixelInset.y, f.powerbar.pixelInset.height));
    }

    [Fact]
    public void J17_tilt_turns_the_player_only_while_the_timer_is_under_120()
    {
        var g = Globals();
        var player = Add<playermove>();
        EngineHost.Tilt(new Vector3(0.5f, 0, 0));
        EngineHost.Frame(0.1f);
        // While the timer is not yet under 120, tilt leaves the rotation untouched.
        Assert.Equal(Quaternion.identity, player.transform.rotation);
        g.timer = 100;
        EngineHost.Frame(0.1f);
        // Tilt 0.5 over a 0.1 s frame is expected to turn the player about 15 degrees, compared to
        // two decimal places.
        Assert.Equal(15, Quaternion.Angle(Quaternion.identity, player.transform.rotation), 2);
    }

    [Fact]
    public void J17_tilt_moves_the_player_through_its_character_controller()
    {
        var player = Add<PlayerControls>();
        EngineHost.Tilt(new Vector3(0, 0.5f, 0));
        EngineHost.Frame(0.1f);
        // Tilt 0.5 on y moves the player along x: 7.5 units per second over 0.1 s gives 0.75.
        Assert.Equal(new Vector3(0.75f, 0, 0), player.transform.position);
        Assert.Equal(7.5f, player.GetComponent<CharacterController>().velocity.x);
    }

    [Fact]
    public void J17_touches_drag_the_fire_button_within_its_bounds()
    {
        var camera = new GameObject("camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        // The camera looks straight down, so screen offsets map onto world x and z.
        camera.transform.rotation = Quaternion.Euler(90, 0, 0);
        var button = Add<firebuttonpos>();
        Assert.Equal(new Vector3(436.7182f, 526.3489f, -221.7048f), button.transform.position);
        // Touches are given as the screen centre (568, 320) plus an offset, and the offset (100,
        // 50) is expected back as world x and z.
        EngineHost.Touch(568 + 100, 320 + 50, TouchPhase.Moved);
        EngineHost.Frame();
        Assert.Equal((100f, 50f), (button.transform.position.x, button.transform.position.z));
        // A touch far to the right and at the bottom edge is clamped to x 447 and z -226.
        EngineHost.Touch(568 + 560, 0, TouchPhase.Moved);
        EngineHost.Frame();
        Assert.Equal((447f, -226f), (button.transform.position.x, button.transform.position.z));
    }

    [Theory]
    [InlineData(typeof(SpinRotator), "Untagged", 8)]
    [InlineData(typeof(EnemySpinRotator), "Untagged", 3)]
    [InlineData(typeof(EnemySpinRotator), "enemy2", 5)]
    [InlineData(typeof(EnemySpinRotator), "enemy3", 8)]
    [InlineData(typeof(Spinner), "Untagged", 5)]
    public void J18_rotators_swing_about_y_for_half_a_second_after_their_delay(Type rotator, string tag, float delay)
    {
        var go = new GameObject("enemy") { tag = tag };
        go.AddComponent(rotator);
        // Rotation must be unchanged just before and at the delay, then swing, and be still once
        // the half-second swing is over.
        EngineHost.Run(delay - 0.1f);
        var resting = go.transform.rotation;
        EngineHost.Run(0.1f);
        Assert.Equal(resting, go.transform.rotation);
        EngineHost.Run(0.3f);
        Assert.True(Quaternion.Angle(resting, go.transform.rotation) > 1);
        // Rotating Vector3.up and comparing it with itself checks that the turn is purely about y.
        Assert.Equal(0, (go.transform.rotation * Vector3.up - Vector3.up).magnitude, 3);
        EngineHost.Run(0.3f);
        var swung = go.transform.rotation;
        EngineHost.Run(2);
        Assert.Equal(swung, go.transform.rotation);
    }

    [Fact]
    public void J19_the_player_pushes_loose_bodies_sideways_only()
    {
        var player = Add<ThirdPersonPushBodies>("player");
        // Layer mask 1 covers only layer 0, so the body on layer 8 is not pushed.
        player.pushLayers = 1;
        EngineHost.Frame(0.1f);
        player.GetComponent<CharacterController>().SimpleMove(new Vector3(3, 0, 0));
        Rigidbody Push(bool kinematic, int layer, float down)
        {
            var body = new GameObject("box") { layer = layer };
            body.AddComponent<Rigidbody>().isKinematic = kinematic;
            player.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit(body.AddComponent<Collider>(), new Vector3(1, down, 0)));
            return body.rigidbody;
        }
        // A free body on layer 0 hit along x gets velocity (1, 0, 0); kinematic, off-mask and
        // downward (y -0.5) hits leave it at rest.
        Assert.Equal(new Vector3(1, 0, 0), Push(false, 0, 0).velocity);
        Assert.Equal(Vector3.zero, Push(true, 0, 0).velocity);
        Assert.Equal(Vector3.zero, Push(false, 8, 0).velocity);
        Assert.Equal(Vector3.zero, Push(false, 0, -0.5f).velocity);
    }

    [Fact]
    public void J20_ball_shadow_sits_under_the_ball_and_grows_with_its_height()
    {
        var shadow = Add<ballscale>();
        (shadow.ball, shadow.startball) = (new GameObject("ball").transform, new GameObject("marker").transform);
        // At height 62 the marker drops to y 20 under the ball and the shadow scales to 2; at
        // height 5 the ball itself is moved to y 20 and the scale is 1.
        shadow.ball.position = new Vector3(3, 62, 4);
        EngineHost.Frame();
        Assert.Equal((new Vector3(3, 20, 4), new Vector3(2, 2, 2)), (shadow.startball.position, shadow.transform.localScale));
        shadow.ball.position = new Vector3(3, 5, 4);
        EngineHost.Frame();
        Assert.Equal((new Vector3(3, 20, 4), Vector3.one), (shadow.ball.position, shadow.transform.localScale));
    }

    [Fact]
    public void J21_life_bar_cutoff_follows_the_mouse_across_the_screen()
    {
        var bar = new GameObject("bar");
        bar.AddComponent<Renderer>();
        bar.AddComponent<LifeBar>();
        // Mouse x 284 is a quarter of the 1136-wide screen, which gives a cutoff of 0.25.
        EngineHost.Mouse(284, 0);
        EngineHost.Frame();
        Assert.Equal(0.25f, bar.renderer.material.GetFloat("_Cutoff"));
    }

    [Fact]
    public void J27_ballforce_handles_a_ball_contact_and_changes_nothing()
    {
        var target = Add<ballforce>();
        // After a ball contact, position stays at the origin and speed at 5, and the host logs no
        // exceptions.
        Hit(target, "ball");
        Assert.Equal((Vector3.zero, 5), (target.transform.position, target.speed));
        Assert.Empty(EngineHost.Exceptions);
    }
}

/*
 * Drives the registration form and the page fetch through simulated clicks, typing and frames,
 * reading results from GUI text, drawn controls, PlayerPrefs and the loaded level. Form wires the
 * two GUIText outputs and runs one frame so the form is drawn before any click. Enter focuses the
 * email field, waits briefly, types and draws again.
 */
using UnityEngine;
using Xunit;

public class WebTests : GameTest
{
    static registerform Form(bool online)
    {
        // Reachability is changed only when online is asked for; the offline test relies on the
        // default.
        if (online) Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        var form = Add<registerform>();
        (form.error, form.clickmessage) = (new GameObject("error").AddComponent<GUIText>(), new GameObject("message").AddComponent<GUIText>());
        EngineHost.Frame();
        return form;
    }

    static void Enter(string email)
    {
        // Clicking at (400, 170) focuses the email text field, and exactly one touch keyboard open
        // is expected in the log.
        EngineHost.Click(400, 170);
        EngineHost.Run(0.1f);
        EngineHost.Type(email);
        EngineHost.Frame();
    }

    [Fact]
    public void J24_sign_up_registers_the_address_then_verify_unlocks_and_goes_to_level_select()
    {
        var form = Form(true);
        Enter("kid@camp.org");
        Assert.Equal("TextField", Drawn("kid@camp.org").Kind);
        Assert.Single(EngineHost.Log, l => l.StartsWith("TouchScreenKeyboard.Open"));
        // The buttons sit along y 260: submit at x 820, cancel at 700 and verify at 580.
        EngineHost.Click(820, 260);
        EngineHost.Frame();
        Assert.NotNull(Drawn("Successfully sent. Please check your email."));
        Assert.Null(Drawn("submit"));
        EngineHost.Click(580, 260);
        EngineHost.Frame();
        Assert.Equal(("yes", "email verified, power ups unlocked"), (PlayerPrefs.GetString("verify_email"), form.error.text));
        // Level select loads about five seconds after the address is verified.
        EngineHost.Run(5.1f);
        Assert.Equal("level select", Application.loadedLevelName);
    }

    [Fact]
    public void J24_a_bad_address_shows_the_servers_reply_for_5_seconds()
    {
        var form = Form(true);
        Enter("kid");
        EngineHost.Click(820, 260);
        EngineHost.Frame();
        Assert.Equal("Please enter a valid email address", form.error.text);
        Assert.False(form.isButtonVisible);
        // The server's message is cleared five seconds later.
        EngineHost.Run(5.1f);
        Assert.Equal("", form.error.text);
    }

    [Fact]
    public void J24_offline_submit_shows_no_connection_and_cancel_goes_to_level_select()
    {
        var form = Form(false);
        Enter("kid@camp.org");
        EngineHost.Click(820, 260);
        // Offline, the error shows at once, with no frame run, and cancel loads level select right
        // away.
        Assert.Equal("No internet connection ", form.error.text);
        EngineHost.Click(700, 260);
        Assert.Equal("level select", Application.loadedLevelName);
    }

    [Fact]
    public void J25_wwwtest_shows_the_pages_text_after_the_fetch()
    {
        var page = Add<wwwtest>();
        Assert.False(page.showText);
        EngineHost.Frame();
        // After one frame the fetched text is drawn across the whole 1136 by 640 screen.
        Assert.Equal(new Rect(0, 0, 1136, 640), Drawn("Page studio.example/ from the scoreboard stand-in.\n").Rect);
    }
}

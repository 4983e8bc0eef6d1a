/*
 * Checks the camp pickers, which draw each camp as a row 1086 wide and 60 high. Clicking a row
 * saves that camp's name under playercamp. camplist1 scrolls a list that ends on the default camp.
 */
using UnityEngine;
using Xunit;

public class CampTests : GameTest
{
    [Fact]
    public void J7_camplist_starts_on_the_default_camp_and_saves_a_picked_row()
    {
        Add<camplist>();
        EngineHost.Frame();
        Assert.Equal("One Happy Camp", PlayerPrefs.GetString("playercamp"));
        Assert.Equal(new Rect(0, 0, 1086, 60), Drawn("One Happy Camp").Rect);
        EngineHost.Click(500, 30);
        EngineHost.Frame();
        Assert.NotNull(Drawn("Adamah Adventures"));
        // The list's rows follow the 60-high header in steps of 60, so y = 60 + 2 × 60 + 30 = 210
        // is the middle of the third camp listed.
        EngineHost.Click(500, 60 + 2 * 60 + 30);
        EngineHost.Frame();
        Assert.Equal("Bais Chana Jewish Un-Camp", PlayerPrefs.GetString("playercamp"));
        Assert.Null(Drawn("Adamah Adventures"));
    }

    [Fact]
    public void J7_camplist1_puts_a_saved_camp_first_and_the_default_last_of_163()
    {
        PlayerPrefs.SetString("playercamp", "Camp Kaylie");
        Add<camplist1>();
        EngineHost.Frame();
        Assert.Equal(50, Drawn("Camp Kaylie").Rect.y);
        EngineHost.Click(500, 80);
        EngineHost.Scroll(500, 300, 100000);
        EngineHost.Frame();
        // At the end of the scroll, the default camp's row fills the last 60 pixels of the
        // 640-high screen, so a click at 610 hits its middle.
        Assert.Equal(new Rect(0, 580, 1086, 60), Drawn("One Happy Camp").Rect);
        EngineHost.Click(500, 610);
        EngineHost.Frame();
        Assert.Equal("One Happy Camp", PlayerPrefs.GetString("playercamp"));
    }
}

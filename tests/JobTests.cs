/*
 * Checks the menu scripts and the moving platform by calling their Start, Update and OnGUI
 * directly, without Player. Each menu test sets one frame's screen, click and key through Frame,
 * calls one method, and then reads back the level, link or quit that the script asked for. The
 * platform test sets Time.time second by second and compares positions with a table of expected
 * offsets.
 */
using UnityEngine;
using Xunit;

// The stand-in's state is static; the tests of one class run one at a time.
public class JobTests
{
    /// <summary>
    /// Both screens' store buttons must open exactly this address.
    /// </summary>
    const string Store = "market://search?q=pub:Example+Studio";

    // A frame on an 800 by 600 screen, nothing yet asked for.
    static void Frame(float x = -1f, float y = -1f, KeyCode key = KeyCode.None)
    {
        // Each field is reset so that no earlier test leaks into this frame. A loadedLevel of -1
        // means that no load was asked for.
        Screen.width = 800;
        Screen.height = 600;
        // The default click at -1,-1 lies left of and above any button that starts at zero or
        // beyond, so it hits none.
        Input.click = new Vector3(x, y, 0f);
        Input.key = key;
        Application.loadedLevel = -1;
        Application.openedURL = null;
        Application.quitCalled = false;
    }

    [Fact]
    public void MainMenuStartShowsCursorAndStartLoadsLevelOne()
    {
        var menu = new MainMenu();
        menu.Start();
        Assert.True(Screen.showCursor);
        Assert.Equal(-1, Screen.sleepTimeout);
        // Clicks sit one pixel inside a button's top left corner, because Button counts its left
        // and top edges as inside.
        Frame(151f, 451f);
        menu.OnGUI();
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void MainMenuLevelSelectLoadsSceneOne()
    {
        Frame(321f, 451f);
        new MainMenu().OnGUI();
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void SelectButtonLoadsItsLevelAndEmptyCellNothing()
    {
        // The grid's area starts at 150,100: button 8 (200,100 inside it) is at 350,200.
        Frame(351f, 201f);
        new Select().OnGUI();
        Assert.Equal(9, Application.loadedLevel);
        // This is 400,200 inside the grid area, an empty cell, so loadedLevel keeps the -1 that
        // Frame set.
        Frame(551f, 301f);
        new Select().OnGUI();
        Assert.Equal(-1, Application.loadedLevel);
    }

    [Fact]
    public void MoreOpensStoreOnBothScreens()
    {
        Frame(491f, 451f);
        new MainMenu().OnGUI();
        Assert.Equal(Store, Application.openedURL);
        // Inside Select, the store button's corner is at 200,390.
        Frame(201f, 391f);
        new Select().OnGUI();
        Assert.Equal(Store, Application.openedURL);
    }

    [Fact]
    public void EscapeQuitsOnBothScreens()
    {
        // Only the key is given here; the click keeps its default of -1,-1, which misses every
        // button.
        Frame(key: KeyCode.Escape);
        new MainMenu().Update();
        Assert.True(Application.quitCalled);
        Frame(key: KeyCode.Escape);
        new Select().Update();
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void PlatformsGoOutByDistanceAndBack()
    {
        var across = Platform("horizontal");
        var up = Platform("vertical");
        var other = Platform("diagonal");
        // With speed 2 and distance 4, the offset grows by 2 each second to 4 at second 2, then
        // falls back to 0 at second 4.
        float[] offsets = { 0f, 2f, 4f, 2f, 0f };
        for (var second = 0; second < offsets.Length; second++)
        {
            Time.time = second;
            across.Update();
            up.Update();
            other.Update();
            Assert.Equal(new Vector3(1f + offsets[second], 2f, 3f), across.transform.position);
            Assert.Equal(new Vector3(1f, 2f + offsets[second], 3f), up.transform.position);
            // A direction other than horizontal or vertical leaves the position where it started.
            Assert.Equal(new Vector3(1f, 2f, 3f), other.transform.position);
        }
    }

    static movement Platform(string direction)
    {
        var platform = new movement { direction = direction, speed = 2, distance = 4 };
        platform.transform.position = new Vector3(1f, 2f, 3f);
        // Start runs after the fields and the position are set, in the same order as Player's
        // platform command.
        platform.Start();
        return platform;
    }
}

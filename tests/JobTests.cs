/*
 * Drives the scripts as the example host does: each test builds GameObjects, links their fields,
 * sends Start or the OnMouseDown and OnMouseUp of a touch, and checks active flags, the loaded
 * level name, the "add" count in PlayerPrefs and the console lines. Application and PlayerPrefs
 * keep static values from test to test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that the tests run one after another: the stand-ins hold static state.
public class JobTests
{
    /// <summary>
    /// Each test runs on a new instance, so the console goes to a fresh writer and lines holds only
    /// that test's output.
    /// </summary>
    readonly StringWriter lines = new StringWriter();

    public JobTests()
    {
        Console.SetOut(lines);
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// Down then up, the same pair the example sends for a typed name.
    /// </summary>
    static void Touch(Component button)
    {
        button.gameObject.SendMessage("OnMouseDown");
        button.gameObject.SendMessage("OnMouseUp");
    }

    // A sound page's panel, hidden, with its tabs in allbuttons and pointing at it.
    static yesnobuttons Panel(params buttons[] tabs)
    {
        yesnobuttons panel = Add<yesnobuttons>("yesnobuttons");
        panel.plane = new GameObject("plane");
        panel.plane.SetActive(false);
        // allbuttons gets the tabs' objects, which an asking tab hides and no shows again in the
        // test below.
        panel.allbuttons = Array.ConvertAll(tabs, tab => tab.gameObject);
        foreach (buttons tab in tabs)
        {
            tab.yesnobuttons1 = panel;
        }
        return panel;
    }

    [Fact]
    public void MainMenuRequestsTheInterstitialAndOpensItsLinks()
    {
        Application.LoadLevel("main");
        GameObject thisbutton = new GameObject("thisbutton");
        thisbutton.SetActive(false);
        mainbuttons level1 = Add<mainbuttons>("Level1"), more = Add<mainbuttons>("more"), appreciate = Add<mainbuttons>("appreciate");
        foreach (mainbuttons button in new[] { level1, more, appreciate })
        {
            button.thisbutton = thisbutton;
            button.gameObject.SendMessage("Start");
        }
        // Start on these buttons is expected to have requested the interstitial already.
        Assert.True(addmanager.GetInstance().checkinterstitial());

        // Pressing more shows thisbutton and releasing hides it, with no console line written.
        more.gameObject.SendMessage("OnMouseDown");
        Assert.True(thisbutton.activeSelf);
        more.gameObject.SendMessage("OnMouseUp");
        Assert.False(thisbutton.activeSelf);
        Touch(appreciate);
        Assert.Equal("OpenURL market://search?q=FennoNor\nOpenURL https://google.com\n", lines.ToString());
        Touch(level1);
        Assert.Equal("sounds", Application.loadedLevelName);
    }

    [Fact]
    public void TabsCountVisitsAndNoClosesThePanel()
    {
        Application.LoadLevel("sounds");
        // PlayerPrefs keeps "add" across tests, so it is reset here.
        PlayerPrefs.SetInt("add", 0);
        buttons level1 = Add<buttons>("Level1"), level2 = Add<buttons>("level2"), level3 = Add<buttons>("level3");
        yesnobuttons panel = Panel(level1, level2, level3);
        buttons no = Add<buttons>("no");
        no.yesnobuttons1 = panel;

        // At 0, level2 opens uncounted and level3 asks.
        Touch(level2);
        Assert.Equal("sounds1", Application.loadedLevelName);
        Touch(level3);
        Assert.Equal("sounds1", Application.loadedLevelName);
        // Asking shows the plane and hides the tabs in allbuttons.
        Assert.True(panel.plane.activeSelf);
        Assert.False(level1.gameObject.activeSelf);
        Touch(no);
        Assert.False(panel.plane.activeSelf);
        Assert.True(level1.gameObject.activeSelf);

        // Counted from 1, the fourth visit asks.
        PlayerPrefs.SetInt("add", 1);
        Touch(level3);
        Assert.Equal("sounds2", Application.loadedLevelName);
        Touch(level2);
        Touch(level2);
        // Visits to level3, level2 and level2 raise the count 1, 2, 3, 4.
        Assert.Equal(4, PlayerPrefs.GetInt("add"));
        Touch(level1);
        // Level1 reloads sounds; then level2, with the count at 4, asks instead of opening
        // sounds1, and the count stays 4.
        Assert.Equal("sounds", Application.loadedLevelName);
        Touch(level2);
        Assert.Equal("sounds", Application.loadedLevelName);
        Assert.True(panel.plane.activeSelf);
        Assert.Equal(4, PlayerPrefs.GetInt("add"));
    }

    [Fact]
    public void YesOpensThePageWhoseTabAsked()
    {
        // At 0 level3 asks; yes then opens sounds2 and stores 1. At 4 yes opens sounds1 for
        // level2, the tab that asked.
        PlayerPrefs.SetInt("add", 0);
        buttons level2 = Add<buttons>("level2"), level3 = Add<buttons>("level3"), yes = Add<buttons>("yes");
        Panel(level2, level3);
        Touch(level3);
        Touch(yes);
        Assert.Equal(1, PlayerPrefs.GetInt("add"));
        Assert.Equal("sounds2", Application.loadedLevelName);
        PlayerPrefs.SetInt("add", 4);
        Touch(level2);
        Touch(yes);
        Assert.Equal("sounds1", Application.loadedLevelName);
    }

    [Fact]
    public void MainShowsTheInterstitialThenOpensMain()
    {
        Application.LoadLevel("sounds");
        addmanager.GetInstance().makerequesttointerstitial();
        Touch(Add<buttons>("main"));
        // One line is written for the shown ad, and another is requested afterwards, as
        // checkinterstitial is true again.
        Assert.Equal("Interstitial ca-app-pub-*/*\n", lines.ToString());
        Assert.Equal("main", Application.loadedLevelName);
        Assert.True(addmanager.GetInstance().checkinterstitial());
    }

    [Fact]
    public void ASoundStopsTheOneBeforeIt()
    {
        // One soundobject shared by both buttons lets the second touch stop the first sound.
        soundobject shared = Add<soundobject>("soundobject");
        soundbuttons first = Add<soundbuttons>("sound1"), second = Add<soundbuttons>("sound2");
        foreach (soundbuttons button in new[] { first, second })
        {
            button.gameObject.AddComponent<AudioSource>();
            button.soundobject1 = shared;
        }
        Touch(first);
        Touch(second);
        Assert.False(first.GetComponent<AudioSource>().isPlaying);
        Assert.True(second.GetComponent<AudioSource>().isPlaying);
        // The first sound is stopped before the second plays.
        Assert.Equal("Play sound1\nStop sound1\nPlay sound2\n", lines.ToString());
    }
}

/*
 * Tests Controller's launch sequence and music switch. Every test class derives from SceneTest,
 * which clears the scene and the stored prefs. Parallel runs are turned off because the game and
 * the stubs share static state.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game keeps its state in statics: each test starts from an empty scene and empty PlayerPrefs.
public class SceneTest
{
    /// <summary>
    /// Time.time is not reset, so tests only measure relative to it; coroutines of destroyed
    /// objects are dropped at the next Advance, and components still waiting to start are skipped.
    /// </summary>
    public SceneTest()
    {
        foreach (var g in Object.FindObjectsOfType<GameObject>()) Object.Destroy(g);
        PlayerPrefs.DeleteAll();
    }

    // An object named after its script, with the AudioSource that the script plays.
    protected static T Build<T>() where T : MonoBehaviour, new()
    {
        var holder = new GameObject(typeof(T).Name);
        holder.AddComponent<AudioSource>();
        return holder.AddComponent<T>();
    }
}

public class ControllerTests : SceneTest
{
    [Fact]
    public void LaunchRestoresProgressPlaysMusicAndOpensMainMenuAt4s()
    {
        PlayerPrefs.SetInt("TotalAmount", 1500);
        PlayerPrefs.SetInt("Player03", 1);
        PlayerPrefs.SetInt("level08", 1);
        Controller.level02 = 7;
        Controller.music = "ON";
        // Cleared so that the check after 3.5 s shows that no level was loaded before 4 s.
        Application.loadedLevelName = "";
        var music = Build<Controller>().audio;

        Time.Advance(3.5f);
        Assert.Equal((480, 800, true), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.True(music.isPlaying);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal((1500f, 1, 1, "ON"), (Controller.totalAmount, Controller.Player03, Controller.level08, Controller.music));
        // With no level02 key stored, the test expects the 7 set above to be replaced by 0.
        Assert.Equal(0, Controller.level02);
        Assert.Equal("", Application.loadedLevelName);

        Time.Advance(0.5f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // LoadLevel destroys every object not kept by DontDestroyOnLoad, so this shows the launch
        // keeps the Controller object alive.
        Assert.True(music.gameObject);
    }

    [Fact]
    public void LaunchKeepsMusicSwitchedOffInAnEarlierGame()
    {
        PlayerPrefs.SetString("Music", "OFF");
        Controller.music = "ON";
        var music = Build<Controller>().audio;

        // Even a zero advance runs Start, because pending components start before any wake times
        // are checked.
        Time.Advance(0);
        Assert.False(music.isPlaying);
        Assert.Equal("OFF", Controller.music);
    }

    [Fact]
    public void MusicSwitchStopsAndPlaysTheControllersAudioSource()
    {
        var controller = Build<Controller>();
        var music = controller.audio;

        // Without Advance, Start never runs, so the switch is tested on its own.
        controller.MusicOn();
        Assert.True(music.isPlaying);
        controller.MusicOff();
        Assert.False(music.isPlaying);
        controller.MusicOn();
        Assert.True(music.isPlaying);
    }
}

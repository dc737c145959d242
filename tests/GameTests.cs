/*
 * Tests that build small scenes from the stubs' engine types, drive them with Host.RunFrame and
 * direct pointer presses, and assert on texts, active flags, playing loops, the time scale and the
 * active scene's name. The constructor clears the scene's objects, PlayerPrefs and the static
 * settings before each test. Each test therefore starts with music counted as on, the language as
 * English and the platform as not mobile.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class in parts, so that the tests, which share the engine's static state, run one at a time.
public partial class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every one. LoadScene
    /// also drops pending invokes aimed at the removed objects.
    /// </summary>
    public GameTests()
    {
        SceneManager.LoadScene("Test");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Application.systemLanguage = SystemLanguage.English;
        Application.isMobilePlatform = false;
        GameSettings.forceOnScreenControlsShow = false;
        Input.keysHeld.Clear();
        Gizmos.lines.Clear();
    }

    static T Make<T>(string name = "object") where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// French has no table in StringTranslator, so its case expects the English subtitle.
    /// </summary>
    [Theory]
    [InlineData(SystemLanguage.English, "A platform adventure")]
    [InlineData(SystemLanguage.Spanish, "Una aventura de plataformas")]
    [InlineData(SystemLanguage.French, "A platform adventure")]
    public void MenuTitleIsTranslatedAndTheImageStandsInForAnEmptyTitle(SystemLanguage language, string subTitle)
    {
        Application.systemLanguage = language;
        MenuTitleTextTranslator menu = Make<MenuTitleTextTranslator>();
        menu.mainTitle = Make<Text>();
        menu.subTitle = Make<Text>();
        menu.titleImage = Make<Image>();
        // The image starts hidden, so the assertion on it shows that the menu itself turned the
        // image on.
        menu.titleImage.gameObject.SetActive(false);

        Host.RunFrame(0.1f);

        Assert.Equal("", menu.mainTitle.text);
        Assert.Equal(subTitle, menu.subTitle.text);
        Assert.True(menu.titleImage.gameObject.activeSelf);
    }

    static MusicPlayer MakeMusicPlayer(int loops)
    {
        MusicPlayer player = Make<MusicPlayer>();
        player.musicLoops = Enumerable.Range(0, loops).Select(i => Make<AudioSource>()).ToArray();
        return player;
    }

    [Fact]
    public void MusicPlaysOneRandomLoopAtATime()
    {
        MusicPlayer first = MakeMusicPlayer(3);
        Host.RunFrame(0.1f);

        // Assert.Single fails unless exactly one of the three loops is playing, and it returns
        // that loop.
        AudioSource playing = Assert.Single(first.musicLoops, loop => loop.isPlaying);
        Assert.True(playing.loop);

        MusicPlayer second = MakeMusicPlayer(1);
        Host.RunFrame(0.1f);

        // Starting a second player must stop the loop the first player chose.
        Assert.False(playing.isPlaying);
        Assert.True(second.musicLoops[0].isPlaying);
    }

    [Fact]
    public void MusicOffPlaysNothing()
    {
        // Music is turned off before the player exists, so the player's first frame already finds
        // music off.
        GameSettings.EnableMusic(false);
        MusicPlayer player = MakeMusicPlayer(3);

        Host.RunFrame(0.1f);

        Assert.DoesNotContain(player.musicLoops, loop => loop.isPlaying);
    }

    [Fact]
    public void MusicSwitchFlipsTheSettingAndPausesOrRestartsTheMusic()
    {
        MusicSettingSwitch musicSwitch = Make<MusicSettingSwitch>();
        musicSwitch.enabledButton = new GameObject("On");
        musicSwitch.disabledButton = new GameObject("Off");
        musicSwitch.musicPlayer = MakeMusicPlayer(1);
        AudioSource loop = musicSwitch.musicPlayer.musicLoops[0];
        // PlayerPrefs were cleared, so music counts as on and the on button shows after the first
        // frame.
        Host.RunFrame(0.1f);
        Assert.True(musicSwitch.enabledButton.activeSelf);
        Assert.False(musicSwitch.disabledButton.activeSelf);

        musicSwitch.OnPointerDown(null);

        Assert.False(GameSettings.IsMusicEnabled());
        Assert.False(musicSwitch.enabledButton.activeSelf);
        Assert.True(musicSwitch.disabledButton.activeSelf);
        Assert.False(loop.isPlaying);

        musicSwitch.OnPointerDown(null);

        Assert.True(GameSettings.IsMusicEnabled());
        Assert.True(musicSwitch.enabledButton.activeSelf);
        Assert.True(loop.isPlaying);
    }

    [Fact]
    public void PauseMenuStopsTimeWhileShownAndEachExitRestoresIt()
    {
        // A named level is loaded first so that the Restart check below can tell which scene comes
        // back.
        SceneManager.LoadScene("Level3");
        PauseMenu pauseMenu = Make<PauseMenu>();
        pauseMenu.titleText = Make<Text>();
        // The menu is hidden first so that the SetActive(true) below is an enabling change, which
        // is what sends OnEnable here.
        pauseMenu.gameObject.SetActive(false);
        MenuButton menuButton = Make<MenuButton>();
        menuButton.pauseMenu = pauseMenu;

        pauseMenu.gameObject.SetActive(true);
        Host.RunFrame(0.1f);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Game Paused", pauseMenu.titleText.text);

        pauseMenu.Resume();
        Assert.False(pauseMenu.gameObject.activeSelf);
        Assert.Equal(1, Time.timeScale);

        pauseMenu.gameObject.SetActive(true);
        pauseMenu.Restart();
        Assert.Equal("Level3", SceneManager.GetActiveScene().name);
        Assert.Equal(1, Time.timeScale);

        // Turning the menu off and then on makes showing it an enabling change again, whatever
        // state Restart left, so OnEnable runs before the menu button is pressed.
        pauseMenu.gameObject.SetActive(false);
        pauseMenu.gameObject.SetActive(true);
        menuButton.OnPointerDown(null);
        Assert.Equal("LevelSelect", SceneManager.GetActiveScene().name);
        Assert.Equal(1, Time.timeScale);
    }
}

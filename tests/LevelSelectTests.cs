/*
 * Tests the level selection screen through a LevelSelector built with twelve level buttons and a
 * saved highest completed level. The selector reads that saved value when the first frame runs,
 * then shows the page holding the first uncompleted level, marks each button completed, opened or
 * locked, and highlights one button. Further tests page through with an animation delay, choose
 * buttons and leave with Escape, and check the scene that follows a finished level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public partial class GameTests
{
    /// <summary>
    /// The level index is written to PlayerPrefs before the selector is made and before the frame
    /// runs, so the selector sees it on startup; -1 means no level is completed.
    /// </summary>
    static LevelSelector MakeLevelSelector(int highestCompletedLevel)
    {
        PlayerPrefs.SetInt("HighestCompletedLevel", highestCompletedLevel);
        LevelSelector selector = Make<LevelSelector>();
        selector.rangeText = Make<Text>();
        selector.titleText = Make<Text>();
        selector.nextPage = new GameObject("Next");
        selector.prevPage = new GameObject("Prev");
        selector.playButton = new GameObject("Play");
        selector.levelsAnim = Make<Animator>();
        // Twelve buttons make one page, which is why the ranges step as 1-12, 13-24 and 25-30.
        selector.levels = Enumerable.Range(0, 12).Select(i => Make<LevelSelect>()).ToArray();
        foreach (LevelSelect level in selector.levels)
        {
            level.levelSelectController = selector;
            level.levelText = Make<Text>();
            level.lockedImage = new GameObject("Locked");
            level.completedImage = new GameObject("Completed");
            level.selectedImage = new GameObject("Selected");
        }
        Host.RunFrame(0.1f);
        return selector;
    }

    /// <summary>
    /// Gives the indexes of buttons whose selected image is active; each test expects exactly one.
    /// </summary>
    static int[] Highlighted(LevelSelector selector)
    {
        return Enumerable.Range(0, 12).Where(i => selector.levels[i].selectedImage.activeSelf).ToArray();
    }

    // Statuses of the first three buttons: C completed, O opened, L locked.
    [Theory]
    [InlineData(-1, "1-12", false, true, 12, "OLL", 0, "Level1")]
    [InlineData(12, "13-24", true, true, 12, "COL", 1, "Level14")]
    [InlineData(29, "25-30", true, false, 6, "CCC", 5, "Level30")]
    public void LevelSelectOpensOnThePageOfTheFirstLevelNotCompleted(int highest, string range, bool prev, bool next,
        int shown, string statuses, int highlighted, string scene)
    {
        // Row two traced: the saved index 12 is Level13, so Level14 is the first uncompleted
        // level, the page is 13-24, button 0 is completed, button 1 is opened and highlighted, and
        // button 2 is locked. With index 29 all thirty levels are done and the last one, Level30,
        // is highlighted.
        LevelSelector selector = MakeLevelSelector(highest);

        Assert.Equal("Select Level", selector.titleText.text);
        Assert.Equal(range, selector.rangeText.text);
        Assert.Equal(prev, selector.prevPage.activeSelf);
        Assert.Equal(next, selector.nextPage.activeSelf);
        Assert.Equal(shown, selector.levels.Count(level => level.gameObject.activeSelf));
        // The first button's label is the lower bound of the page range.
        Assert.Equal(range.Split('-')[0], selector.levels[0].levelText.text);
        for (int i = 0; i < 3; i++)
        {
            LevelSelect level = selector.levels[i];
            // Only the first letter of the status name is compared against C, O or L.
            Assert.Equal(statuses[i], level.levelStatus.ToString()[0]);
            Assert.Equal(statuses[i] == 'L', level.lockedImage.activeSelf);
            Assert.Equal(statuses[i] == 'C', level.completedImage.activeSelf);
        }
        Assert.Equal(new[] { highlighted }, Highlighted(selector));
        Assert.True(selector.playButton.activeSelf);

        selector.LaunchSelectedLevel();
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PageChangesAfterTheAnimationAndHidesPlayOnAPageWithNoUnlockedLevel()
    {
        LevelSelector selector = MakeLevelSelector(-1);
        NextLevelSelectPage nextButton = Make<NextLevelSelectPage>();
        nextButton.levelSelectController = selector;

        // The page does not change when the button is pressed: at 0.5 s it still reads 1-12, and
        // by 0.7 s it reads 13-24.
        nextButton.OnPointerDown(null);
        Assert.Equal(new[] { "Start" }, selector.levelsAnim.triggers);
        Host.RunFrame(0.5f);
        Assert.Equal("1-12", selector.rangeText.text);
        Host.RunFrame(0.2f);
        Assert.Equal("13-24", selector.rangeText.text);
        Assert.Equal("13", selector.levels[0].levelText.text);
        // With nothing completed, page 13-24 has no unlocked level, so Play is hidden.
        Assert.False(selector.playButton.activeSelf);

        selector.PrevPage();
        Host.RunFrame(0.7f);
        Assert.Equal("1-12", selector.rangeText.text);
        Assert.True(selector.playButton.activeSelf);
    }

    [Fact]
    public void AnUnlockedLevelIsChosenAndPlayedAndEscapeLeaves()
    {
        LevelSelector selector = MakeLevelSelector(12);
        PlaySelectedLevel playButton = Make<PlaySelectedLevel>();
        playButton.levelSelectController = selector;

        // With index 12 saved, button 2 (Level15) is locked, so pressing it leaves the highlight
        // on button 1.
        selector.levels[2].OnPointerDown(null);
        Assert.Equal(new[] { 1 }, Highlighted(selector));

        selector.levels[0].OnPointerDown(null);
        Assert.Equal(new[] { 0 }, Highlighted(selector));

        Input.keysHeld.Add(KeyCode.Escape);
        Host.RunFrame(0.1f);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);

        // The selection made before Escape still holds, so Play loads Level13.
        playButton.OnPointerDown(null);
        Assert.Equal("Level13", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void NextLevelSceneRunsFromTheFirstLevelToTheMenu()
    {
        // The argument is the zero-based index of the finished level: -1 leads to Level1 and the
        // last index leads back to the menu.
        Assert.Equal("Level1", LevelData.GetNextLevelScene(-1));
        Assert.Equal("Menu", LevelData.GetNextLevelScene(LevelData.GetNumLevels() - 1));
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelector : MonoBehaviour
{
    public Text rangeText;

    public Text titleText;

    public GameObject nextPage;

    public GameObject prevPage;

    public GameObject playButton;

    public Animator levelsAnim;

    public float animDelay = 0.6f;

    public LevelSelect[] levels;

    private int levelsPerPage = 12;

    private int pageNum = 1;

    private int selectedLevelId;

    // Use this for initialization
    private void Start()
    {
        int highestLevel = PlayerData.GetHighestCompletedLevel();
        int totalLevels = LevelData.GetNumLevels();

        int firstUncompleteLevel = highestLevel+1;

        // -1 means nothing completed, so selection starts at the first level.
        if (highestLevel == -1)
        {
            // First time, have never completed a level
            firstUncompleteLevel = 0;
        }

        // Don't exceed the end of the level count
        if (firstUncompleteLevel >= totalLevels)
        {
            firstUncompleteLevel = totalLevels - 1;
        }

        int pageNum = 1;

        // Got to the right page?
        while (firstUncompleteLevel > (pageNum * this.levelsPerPage) - 1)
        {
            pageNum++;
        }

        this.pageNum = pageNum;

        // Layout the UI
        this.InitPage();

        titleText.text = StringTranslator.GetString(TextStrings.LevelSelect);

        // Passes a zero-based index, while the buttons compare this against their levelId.
        this.OnLevelSelected(firstUncompleteLevel);
    }

    /// <summary>
    /// Picks the first active, unlocked button on the page. If there is none, the play button is
    /// hidden so a locked level cannot be launched.
    /// </summary>
    void SetDefaultSelected()
    {
        int selected = -1;

        // Layout the button state for onscreen levels
        for (int i = 0; i < this.levelsPerPage; i++)
        {
            // Only set the status if the event is active
            if (this.levels[i].isActiveAndEnabled)
            {
                if (levels[i].levelStatus != LevelStatus.Locked &&
                    selected == -1)
                {
                    selected = i;
                }
            }
        }

        if (selected >= 0)
        {
            levels[selected].Select();
            this.selectedLevelId = levels[selected].levelId;
        }

        this.playButton.SetActive(selected >= 0);
    }

    void InitPage()
    {
        // Buttons must be initialized and activated before default selection, which skips inactive
        // ones.
        this.InitLevels();
        this.SetDefaultSelected();
        this.SetPageSettings();
    }

    public void NextPage()
    {
        this.levelsAnim.SetTrigger("Start");
        // Delays the page swap so the "Start" animation can play first. Repeated taps queue
        // repeated page changes.
        Invoke("GoNextPage", this.animDelay);
    }

    void GoNextPage()
    {
        ChangePage(1);
    }

    void GoPrevPage()
    {
        ChangePage(-1);
    }

    void ChangePage(int change)
    {
        // Queued changes stop at the first and last page.
        int firstLevel = (this.pageNum + change - 1) * this.levelsPerPage;
        if (firstLevel < 0 || firstLevel >= LevelData.GetNumLevels())
        {
            return;
        }

        pageNum += change;

        InitPage();
    }

    public void PrevPage()
    {
        this.levelsAnim.SetTrigger("Start");
        Invoke("GoPrevPage", this.animDelay);
    }

    public void OnLevelSelected(int levelId)
    {
        this.selectedLevelId = levelId;

        for (int i = 0; i < this.levelsPerPage; i++)
        {
            this.levels[i].SetSelected(this.levels[i].levelId == this.selectedLevelId);
        }
    }

    void SetPageSettings()
    {
        // Produces one-based display numbers, so page 2 shows 13-24, trimmed to the total on the
        // last page.
        int firstLevel = ((this.pageNum - 1) * this.levelsPerPage) + 1;
        int lastLevel = firstLevel + this.levelsPerPage - 1;
        int totalLevels = LevelData.GetNumLevels();

        // Left options?
        this.prevPage.SetActive(firstLevel > 1);

        // Right options?
        if (lastLevel < totalLevels)
        {
            this.nextPage.SetActive(true);
        }
        else
        {
            this.nextPage.SetActive(false);

            // End of the level list, don't exceed
            lastLevel = totalLevels;
        }

        // Update text
        this.rangeText.text = firstLevel.ToString() + '-' + lastLevel.ToString();
    }

    void InitLevels()
    {
        int firstLevel = (this.pageNum - 1) * this.levelsPerPage;
        int totalLevels = LevelData.GetNumLevels();

        // Layout the button state for onscreen levels
        for (int i = 0; i < this.levelsPerPage; i++)
        {
            // Make sure we're displaying a real level, not just an empty spot on the page.
            int level = firstLevel + i;
            // Slots beyond the level count are hidden so the last page can be partly filled.
            if (level < totalLevels)
            {
                this.levels[i].Initialize(firstLevel + i);
                this.levels[i].gameObject.SetActive(true);
            }
            else
            {
                this.levels[i].gameObject.SetActive(false);
            }
        }
    }
	

    public void LaunchSelectedLevel()
    {
        // Subtracts one before asking for the next level scene, so the scene loaded is keyed from
        // the previous index.
        SceneManager.LoadScene(LevelData.GetNextLevelScene(this.selectedLevelId-1));
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey fires every frame while held, so the load may be requested more than once.
        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("Menu");
        }
    }
}

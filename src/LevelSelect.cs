/*
 * One level button on the level-select screen. Initialize gives it a zero-based level, a one-based
 * label and a status found by comparing the level with PlayerData's highest completed level. A
 * pointer press on a button that is not locked reports its level to the LevelSelector through
 * OnLevelSelected.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LevelSelect : MonoBehaviour, IPointerDownHandler
{
    public LevelSelector levelSelectController;

    public Text levelText;

    public GameObject lockedImage;

    public GameObject completedImage;

    public GameObject selectedImage;

    public int levelId;

    public LevelStatus levelStatus;

    /// <summary>
    /// Shows the zero-based level as a one-based number, with its status from PlayerData.
    /// </summary>
    public void Initialize(int levelId)
    {
        this.levelId = levelId;
        this.levelText.text = (levelId + 1).ToString();

        int highestLevel = PlayerData.GetHighestCompletedLevel();

        // With a highest completed level of 2, levels 0 to 2 are Completed, 3 is Opened, and 4 and
        // above are Locked. With -1, meaning none completed, level 0 is Opened.
        if (levelId <= highestLevel)
        {
            this.levelStatus = LevelStatus.Completed;
        }
        else if (levelId == highestLevel + 1)
        {
            this.levelStatus = LevelStatus.Opened;
        }
        else
        {
            this.levelStatus = LevelStatus.Locked;
        }

        this.lockedImage.SetActive(this.levelStatus == LevelStatus.Locked);
        this.completedImage.SetActive(this.levelStatus == LevelStatus.Completed);
        this.SetSelected(false);
    }

    public void SetSelected(bool selected)
    {
        this.selectedImage.SetActive(selected);
    }

    public void Select()
    {
        this.levelSelectController.OnLevelSelected(this.levelId);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // A locked level cannot be chosen.
        if (this.levelStatus != LevelStatus.Locked)
        {
            this.Select();
        }
    }
}

/*
 * Freezes game time whenever the pause panel is enabled. Time returns to normal when the player
 * resumes, restarts the current scene or leaves for level select.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    public Text titleText;

    // Use this for initialization
    void Start()
    {
        this.titleText.text = StringTranslator.GetString(TextStrings.GamePaused);
    }

    void OnEnable()
    {
        Time.timeScale = 0;
    }

    public void Resume()
    {
        Time.timeScale = 1;
        this.gameObject.SetActive(false);
    }

    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        // Time scale persists across scene loads, so it must be reset here or the loaded scene
        // would stay frozen.
        Time.timeScale = 1;
    }

    public void Menu()
    {
        SceneManager.LoadScene("LevelSelect");
        Time.timeScale = 1;
    }
}

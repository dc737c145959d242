/*
 * A press on the music switch flips the stored music setting, shows the button matching the new
 * state, and starts or pauses music to match.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MusicSettingSwitch : MonoBehaviour, IPointerDownHandler
{
    public GameObject enabledButton;

    public GameObject disabledButton;

    public MusicPlayer musicPlayer;

    // Use this for initialization
    void Start()
    {
        UpdateDisplay();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void UpdateDisplay()
    {
        // Exactly one of the two buttons is active, chosen from the saved setting.
        this.enabledButton.SetActive(GameSettings.IsMusicEnabled());
        this.disabledButton.SetActive(!GameSettings.IsMusicEnabled());
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        bool music = !GameSettings.IsMusicEnabled();

        GameSettings.EnableMusic(music);
        UpdateDisplay();

        // Turning music on calls StartMusic, which picks a random loop again; turning it off only
        // pauses.
        if (music)
        {
            this.musicPlayer.StartMusic();
        }
        else
        {
            SoundManager.PauseMusic();
        }
    }
}

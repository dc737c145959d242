/*
 * Shows the on-screen controls when the setting or the force flag is on; the keyboard controller
 * is enabled only when the setting is off.
 */
using UnityEngine;

public class OnScreenControlActivator : MonoBehaviour
{
    public GameObject keyboardController;

    void Start()
    {
        bool visible = GameSettings.OnScreenControls();

        this.gameObject.SetActive(visible || GameSettings.forceOnScreenControlsShow);

        this.keyboardController.SetActive(!visible);
    }
}

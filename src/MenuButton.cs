/*
 * A pointer press on this element runs the pause menu's Menu action.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MenuButton : MonoBehaviour, IPointerDownHandler
{

    public PauseMenu pauseMenu;

    public void OnPointerDown(PointerEventData eventData)
    {
        this.pauseMenu.Menu();
    }
}

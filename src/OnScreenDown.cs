/*
 * Turns touches on the on-screen down button into held input. Pointer events set a pressed flag,
 * and Update calls PressDown every frame while it is set, then ReleaseDown once after it clears.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OnScreenDown : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
{
    public PlayerController player;

    private bool pressed;

    /// <summary>
    /// Starts true so Update sends no ReleaseDown before the first press.
    /// </summary>
    private bool released = true;

    void Update()
    {
        if (this.pressed)
        {
            player.PressDown();
        }
        else
        {
            if (!this.released)
            {
                player.ReleaseDown();
                this.released = true;
            }
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Clears any held up input before pressing down.
        this.player.ReleaseUp();
        this.player.PressDown();
        this.pressed = true;
        this.released = false;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Sliding a finger onto the button counts as a press, the same as pointer down.
        this.player.ReleaseUp();
        this.player.PressDown();
        this.pressed = true;
        this.released = false;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        this.pressed = false;
        player.ReleaseDown();
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        this.pressed = false;
        player.ReleaseDown();
    }
}

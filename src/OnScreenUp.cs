/*
 * Turns touches on the on-screen up button into held input. Pointer events set a pressed flag, and
 * Update calls PressUp every frame while it is set, then ReleaseUp once after it clears.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OnScreenUp : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
{
    public PlayerController player;

    private bool pressed;

    /// <summary>
    /// Starts true so Update sends no ReleaseUp before the first press.
    /// </summary>
    private bool released = true;

    void Update()
    {
        if (this.pressed)
        {
            player.PressUp();
        }
        else
        {
            if (!this.released)
            {
                player.ReleaseUp();
                this.released = true;
            }
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Clears any held down input before pressing up.
        this.player.ReleaseDown();
        this.player.PressUp();
        this.pressed = true;
        this.released = false;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Sliding a finger onto the button counts as a press, the same as pointer down.
        this.player.ReleaseDown();
        this.player.PressUp();
        this.pressed = true;
        this.released = false;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        this.pressed = false;
        this.player.ReleaseUp();
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        this.pressed = false;
        this.player.ReleaseUp();
    }
}

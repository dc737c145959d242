/*
 * A press on the jump button becomes a single PressJump call on the next Update. Enter, exit and
 * up do nothing, so holding the button or sliding onto it does not jump again.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OnScreenJump : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
{
    public PlayerController player;

    private bool isPressed;

    public void OnPointerDown(PointerEventData eventData)
    {
        this.isPressed = true;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
    }

    public void OnPointerExit(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
    }

    void Update()
    {
        if (this.isPressed)
        {
            player.PressJump();
            this.isPressed = false;
        }
    }
}

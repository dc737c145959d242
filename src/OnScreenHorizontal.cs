/*
 * Drives the player's horizontal axis from an on-screen left or right button, ramping the value up
 * over the first half second of a press. Pointer down or enter records the press time; exit or up
 * clears the press and flags a release. Update then either pushes the ramped value each frame or
 * sends a single zero after a release.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;

public class OnScreenHorizontal : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
{
    public Direction direction;

    public PlayerController player;

    private bool isPressed;

    private DateTime pressTime;

    private bool released = false;

    bool debug = true;

    void DebugMsg(string msg)
    {
        if (debug)
        {
            Debug.Log(msg);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        this.isPressed = true;
        this.pressTime = DateTime.Now;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        this.isPressed = true;
        this.pressTime = DateTime.Now;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        this.isPressed = false;
        this.released = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        this.isPressed = false;
        this.released = true;
    }


    void Update()
    {
        if (this.isPressed)
        {
            double time = DateTime.Now.Subtract(this.pressTime).TotalMilliseconds;
            time = Mathf.Clamp((float)time, 0, 1000);

            // The direction's integer value sets the sign. For example, if that value is 1,
            // holding for 250 ms gives 250 / 500 = 0.5, and from 500 ms on the value reaches 1.
            float percent = ((int)this.direction * (float)time) / 500f;

            // The elapsed time is clamped to 1000 ms, which would give up to twice the direction,
            // so the value is capped at the direction itself.
            if (Mathf.Abs(percent) > 1)
            {
                percent = (int)this.direction;
            }

            this.DebugMsg("Horizontal " + percent);
            player.SetHorizonalAxis(percent);
        }
        else  
        {
            if (this.released)
            {
                this.player.SetHorizonalAxis(0);
                
                // Clearing the flag makes the zero axis go out only once per release.
                this.released = false;
            }
        }
    }
}

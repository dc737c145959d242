/*
 * Moves a 2D physics body from input flags that outside callers set through the public methods,
 * and rebuilds its velocity in each Update. Trigger callbacks track ladder contact and key pickup,
 * and HasKey reports the pickup.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public float speed = 5f;

    public float jumpSpeed = 10f;

    public float climbSpeed = 3f;

    private Rigidbody2D rb;

    private float gravityScale;

    private float horizontalAxis;

    private bool jumpPressed;

    private bool upPressed;

    private bool downPressed;

    private bool onLadder;

    private bool hasKey;

    // Use this for initialization
    void Start()
    {
        this.rb = GetComponent<Rigidbody2D>();
        // The body's starting gravity is saved so Update can restore it when the player leaves a
        // ladder.
        this.gravityScale = this.rb.gravityScale;
    }

    // Update is called once per frame
    void Update()
    {
        // Horizontal speed is replaced each frame while vertical speed comes from physics, so an
        // axis of -1 at speed 5 gives x = -5.
        Vector2 velocity = new Vector2(this.horizontalAxis * this.speed, this.rb.velocity.y);

        // A jump press is used up here, and lifts the player only when standing.
        if (this.jumpPressed && velocity.y == 0)
        {
            velocity.y = this.jumpSpeed;
        }
        this.jumpPressed = false;

        // On a ladder gravity is off and the player climbs only while up or down is held.
        if (this.onLadder)
        {
            // Up wins when both up and down are held.
            velocity.y = this.upPressed ? this.climbSpeed : (this.downPressed ? -this.climbSpeed : 0);
        }
        this.rb.gravityScale = this.onLadder ? 0 : this.gravityScale;

        this.rb.velocity = velocity;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Ladder"))
        {
            this.onLadder = true;
        }
        else if (other.CompareTag("Key"))
        {
            this.hasKey = true;
            // Deactivating the key also disables its collider, so it cannot be collected a second
            // time.
            other.gameObject.SetActive(false);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("Ladder"))
        {
            this.onLadder = false;
        }
    }

    public void SetHorizonalAxis(float axis)
    {
        // The value is kept until set again and is scaled by speed in Update.
        this.horizontalAxis = axis;
    }

    public void PressJump()
    {
        this.jumpPressed = true;
    }

    public void PressUp()
    {
        this.upPressed = true;
    }

    public void ReleaseUp()
    {
        this.upPressed = false;
    }

    public void PressDown()
    {
        this.downPressed = true;
    }

    public void ReleaseDown()
    {
        this.downPressed = false;
    }

    public bool HasKey()
    {
        return this.hasKey;
    }
}

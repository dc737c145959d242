using UnityEngine;

public class LockedExit : MonoBehaviour
{
    public float openDelay = 0.5f;

    public Animator lockedAnim;

    public GameObject unlockedDoor;

    public AudioSource audioSource;

    /// <summary>
    /// Flipped before the delayed Open runs, so re-entering during the animation does not restart
    /// the sequence.
    /// </summary>
    private bool locked = true;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            PlayerController player = other.gameObject.GetComponent<PlayerController>();

            // Player collided with us! Unlock sequence is starting.
            if (this.locked && player.HasKey())
            {
                this.locked = false;

                SoundManager.Play(audioSource);

                this.lockedAnim.SetTrigger("Unlocked");

                // Give it a sec (use a timer to run Open() )
                Invoke("Open", this.openDelay);
            }
        }
    }

    void Open()
    {
        // Hides the locked animator's object and shows the separate open door in its place.
        this.lockedAnim.gameObject.SetActive(false);

        // Bump open the door
        this.unlockedDoor.SetActive(true);
    }
}

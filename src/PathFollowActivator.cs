using UnityEngine;

public class PathFollowActivator : MonoBehaviour
{
    public FollowPath follower;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            // Unpauses the follower when the player enters, with no matching pause on exit.
            this.follower.paused = false;
        }
    }
}

using UnityEngine;

public class PathFollowDeactivator : MonoBehaviour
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
            // Pauses the follower on entry. Resuming is left to a separate activator.
            this.follower.paused = true;
        }
    }
}

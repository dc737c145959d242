/*
 * While the player is inside this trigger, the player's transform is parented to the platform so
 * it moves with it.
 */
using UnityEngine;

public class MovingPlatform : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            other.gameObject.transform.parent = this.transform;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            // On leaving, the player is detached back to the scene root.
            other.gameObject.transform.parent = null;
        }
    }
}

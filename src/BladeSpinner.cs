using UnityEngine;

public class BladeSpinner : MonoBehaviour
{
    private Rigidbody2D rb;
    /// <summary>
    /// Degrees per second; 0.4 needs 900 seconds per turn.
    /// </summary>
    public float rotation = 0.4f;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        rb.rotation += rotation*Time.deltaTime;
        // One subtraction suffices while each frame's step stays below 360.
        if (rb.rotation >= 360f)
        {
            rb.rotation -= 360f;
        }        
    }
}

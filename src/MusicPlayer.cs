/*
 * Picks one music loop at random and hands it to SoundManager, then keeps this object alive across
 * scene loads.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
    public AudioSource[] musicLoops;

    void Start()
    {
        this.StartMusic();

        DontDestroyOnLoad(this.gameObject);
    }

    public void StartMusic()
    {
        if (this.musicLoops != null &&
            this.musicLoops.Length > 0)
        {
            // The integer overload of Random.Range excludes its maximum, so index always falls
            // within the array.
            int index = Random.Range(0, this.musicLoops.Length);
            AudioSource selectedLoop = this.musicLoops[index];

            SoundManager.PlayMusic(selectedLoop);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}

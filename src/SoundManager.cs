using UnityEngine;

public static class SoundManager
{
    private static AudioSource currentMusic;

    public static void Play(AudioSource sound)
    {
        sound.Play();
    }

    /// <summary>
    /// Only one music loop plays at a time, and none while music is off.
    /// </summary>
    public static void PlayMusic(AudioSource music)
    {
        if (!GameSettings.IsMusicEnabled())
        {
            return;
        }

        if (currentMusic != null && currentMusic != music)
        {
            currentMusic.Stop();
        }

        currentMusic = music;
        currentMusic.loop = true;
        currentMusic.Play();
    }

    public static void PauseMusic()
    {
        if (currentMusic != null)
        {
            currentMusic.Pause();
        }
    }
}

using UnityEngine;

public static class GameSettings
{
    public static bool forceOnScreenControlsShow = false;

    /// <summary>
    /// Music is on until it is turned off.
    /// </summary>
    public static bool IsMusicEnabled()
    {
        return PlayerPrefs.GetInt("MusicEnabled", 1) == 1;
    }

    public static void EnableMusic(bool enabled)
    {
        PlayerPrefs.SetInt("MusicEnabled", enabled ? 1 : 0);
    }

    public static bool OnScreenControls()
    {
        return Application.isMobilePlatform;
    }
}

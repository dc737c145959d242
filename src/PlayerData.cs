using UnityEngine;

public static class PlayerData
{
    /// <summary>
    /// The zero-based index of the highest level completed, kept in PlayerPrefs; -1 when none.
    /// </summary>
    public static int GetHighestCompletedLevel()
    {
        return PlayerPrefs.GetInt("HighestCompletedLevel", -1);
    }
}

public static class LevelData
{
    private const int numLevels = 30;

    public static int GetNumLevels()
    {
        return numLevels;
    }

    /// <summary>
    /// The scene of the level after the zero-based level, so -1 gives "Level1"; "Menu" follows the
    /// last level.
    /// </summary>
    public static string GetNextLevelScene(int level)
    {
        int next = level + 1;

        if (next >= numLevels)
        {
            return "Menu";
        }

        return "Level" + (next + 1);
    }
}

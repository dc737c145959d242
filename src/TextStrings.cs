using System;

/// <summary>
/// Enum definitions of accessible game text strings.
/// </summary>
public enum TextStrings {
    /// <summary>
    /// Explicit numbers keep each key's integer value stable if members are reordered.
    /// </summary>
    Title = 0,
    SubTitle = 1,
    LevelSelect = 2,
    GamePaused = 3
};

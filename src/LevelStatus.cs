/// <summary>
/// Level progress states, numbered locked 0, opened 1, completed 2.
/// </summary>
public enum LevelStatus {
    Locked = 0,
    Opened = 1,
    Completed = 2
};

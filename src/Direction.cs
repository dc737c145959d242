/// <summary>
/// Horizontal direction whose values -1 and 1 work as sign multipliers.
/// </summary>
public enum Direction {
    Left = -1,
    Right = 1
};

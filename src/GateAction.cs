/// <summary>
/// Gate actions, with opening stored as 0 and closing as 1.
/// </summary>
public enum GateAction
{
    Open = 0,
    Close = 1
};

/// <summary>
/// Position bit flags; Up and Down take 4 and 8, unlike EDirection.
/// </summary>
[System.Flags]
public enum EPosition
{
    None = 0,
    Front = 1,
    Back = 2,
    Up = 4,
    Down = 8,
    Left = 16,
    Right = 32,
}

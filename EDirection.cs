/// <summary>
/// Direction bit flags, one bit each from 1 to 32, so directions combine.
/// </summary>
[System.Flags]
public enum EDirection
{
    None = 0,
    Forward = 1,
    Backward = 2,
    Left = 4,
    Right = 8,
    Up = 16,
    Down = 32,
}

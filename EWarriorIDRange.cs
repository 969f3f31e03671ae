/// <summary>
/// Global warrior ids of the battle library: red below RED_END, blue below BLUE_END, neutral after.
/// </summary>
public enum EWarriorIDRange
{
    RED_END = 10000,
    BLUE_END = 20000,
}

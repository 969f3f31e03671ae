/// <summary>
/// Effect quality; its value indexes QualityManager's city player caps of 5, 10 and 20.
/// </summary>
public enum QualityLevel
{
    Low = 0,
    Medium,
    High
}

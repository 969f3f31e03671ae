/// <summary>
/// Guide states numbered 0 to 3: NotStart, Preview, Guiding, then Over.
/// </summary>
public enum EGuideState
{
    NotStart = 0,
    Preview,
    Guiding,
    Over,
}

/// <summary>
/// Game event results: GER_OK is 0 and GER_Cancel is 1.
/// </summary>
public enum GameEventResult
{
    GER_OK = 0,
    GER_Cancel = 1,
}

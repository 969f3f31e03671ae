/// <summary>
/// What triggers an adventure (CSV nTriggerType).
/// </summary>
public enum ETrigerType
{
    TT_Card = 1,
    TT_Force,
    TT_Task,
}

/// <summary>
/// Queue states: EQS_Running is 0 and EQS_Arrived is 1.
/// </summary>
public enum EQueueState
{
    EQS_Running = 0,
    EQS_Arrived = 1,
}

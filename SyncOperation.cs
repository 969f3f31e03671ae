/// <summary>
/// Set done by the coroutine it is handed to, once that work is over.
/// </summary>
public class SyncOperation
{
    public bool IsDone { get; set; }
}

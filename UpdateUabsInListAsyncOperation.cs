/// <summary>
/// Progress of one list's package update, polled by the loading screen.
/// </summary>
public class UpdateUabsInListAsyncOperation
{
    public bool IsDone { get; set; }

    public bool IsUpdating { get; set; }

    public float Progress { get; set; }

    public string UpdatingDescription { get; set; }

    public int LoadFileCount { get; set; }
}

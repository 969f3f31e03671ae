public class LevelManager
{
    /// <summary>
    /// Id of the scene shown between two maps; it is never kept as a last map.
    /// </summary>
    public const int LVL_ScenesTransition = 1;
}

/// <summary>
/// Events that one scene's parts raise for the others, grouped by scene.
/// </summary>
public static class EventCenter
{
    public static class Battlefield
    {
        public static event System.Action OpeningShowCompletedEvent;

        public static void RaiseOpeningShowCompleted()
        {
            if (OpeningShowCompletedEvent != null)
                OpeningShowCompletedEvent();
        }
    }
}

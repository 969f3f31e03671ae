/// <summary>
/// Events raised inside a scene, grouped by the object that raises them.
/// </summary>
public static class EventCenter
{
    public static class Battlefield
    {
        public static event System.Action OpeningShowCompletedEvent;

        public static void OnOpeningShowCompleted()
        {
            if (OpeningShowCompletedEvent != null)
            {
                OpeningShowCompletedEvent();
            }
        }
    }
}

// Stand-in for the Aipai screen recording SDK's toolbar (RecNow), as the SDK interface calls it.
/// <summary>
/// The screen recording toolbar of the recording SDK. No recording SDK runs here: the toolbar is
/// only switched on and off and shown and hidden.
/// </summary>
public static class RecNow
{
    public static bool IsToolbarEnabled { get; private set; }
    public static bool IsToolbarShown { get; private set; }

    public static void EnableToolbar() { IsToolbarEnabled = true; }
    public static void DisableToolbar() { IsToolbarEnabled = false; }
    public static void ShowToolbar() { IsToolbarShown = IsToolbarEnabled; }
    public static void HideToolbar() { IsToolbarShown = false; }
}

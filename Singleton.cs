/// <summary>
/// One shared instance per type, made on the first Instance() call.
/// </summary>
public class Singleton<T> where T : new()
{
    private static T ms_kInstance;

    public static T Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new T();
        }
        return ms_kInstance;
    }
}

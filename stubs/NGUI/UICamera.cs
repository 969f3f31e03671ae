// Stand-in for NGUI 2.x UICamera, written from the game's calls: the UI's event source. Nothing is
// ray-cast; Notify hands an event (OnClick, OnPress, OnDrag ...) to the object it hit, or to
// fallThrough when it hit none, as the engine's SendMessage.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>Gets the events that hit no widget.</summary>
    public static GameObject fallThrough;

    public int eventReceiverMask = -1;

    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null)
        {
            go = fallThrough;
        }
        if (go == null || !go.activeInHierarchy)
        {
            return;
        }
        if (obj == null)
        {
            go.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        }
    }
}

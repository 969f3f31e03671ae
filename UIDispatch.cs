using UnityEngine;

/// <summary>
/// The dispatch screen (UI_Dispatch). UIManager never hides a screen carrying it when another
/// screen opens over it.
/// </summary>
public class UIDispatch : MonoBehaviour
{
}

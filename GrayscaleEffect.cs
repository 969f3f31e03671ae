using UnityEngine;

/// <summary>
/// The camera effect that draws the scene in grey while it is enabled.
/// </summary>
public class GrayscaleEffect : MonoBehaviour
{
}

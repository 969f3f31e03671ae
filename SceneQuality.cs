using UnityEngine;

/// <summary>
/// Sits on the "SceneQuality" object of a scene and names the root under which the scene's
/// middle-quality objects (and the effects placed with them) live.
/// </summary>
public class SceneQuality : MonoBehaviour
{
    public GameObject _midQualityRoot;
}

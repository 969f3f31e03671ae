using UnityEngine;

/// <summary>
/// UnityEngine.Screen Shake.
/// </summary>
class FxShakeCamera : MonoBehaviour
{
    /// <summary>
    /// Only the instance that claimed the static state in Start may publish the pose or clear
    /// IsShaking.
    /// </summary>
    private bool _shakeEnabled = false;

    /// <summary>
    /// Is the UnityEngine.Screen shaking now?
    /// </summary>
    public static bool IsShaking { get; private set; }

    /// <summary>
    /// UnityEngine.Screen shake local position;
    /// </summary>
    public static Vector3 ShakeLocalPosotion { get; private set; }

    /// <summary>
    /// UnityEngine.Screen shake local rotation.
    /// </summary>
    public static Quaternion ShakeLocalRotation { get; private set; }

    void Start()
    {
        // Only one shaker may drive the static pose; any later instance stays passive until the
        // first one is disabled.
        if (IsShaking == true)
        {
            Debug.LogWarning("More than one FxShakeCamera is running!");
            return;
        }

        IsShaking = true;
        _shakeEnabled = true;

        ShakeLocalPosotion = Vector3.zero;
        ShakeLocalRotation = Quaternion.identity;
    }

    void Update()
    {
        if (!_shakeEnabled)
        {
            return;
        }

        // Exposes this object's local pose so others can read the current shake offset without
        // holding a reference to it.
        ShakeLocalPosotion = gameObject.transform.localPosition;
        ShakeLocalRotation = gameObject.transform.localRotation;
    }

    void OnDisable()
    {
        // Only the owning instance releases the flag, so a passive duplicate being disabled cannot
        // stop a live shake.
        if (_shakeEnabled)
        {
            IsShaking = false;
        }
    }
}

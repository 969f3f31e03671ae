using UnityEngine;

/// <summary>
/// UI Screen Shake.
/// </summary>
class FxShakeUiCamera : MonoBehaviour
{
    /// <summary>
    /// Set only on the instance that claimed the static UI shake state in Start.
    /// </summary>
    private bool _shakeEnabled = false;

    /// <summary>
    /// Is the UI Screen shaking now?
    /// </summary>
    public static bool IsShaking { get; private set; }

    /// <summary>
    /// UI Screen shake local position;
    /// </summary>
    public static Vector3 ShakeLocalPosotion { get; private set; }

    /// <summary>
    /// UI Screen shake local rotation.
    /// </summary>
    public static Quaternion ShakeLocalRotation { get; private set; }

    void Start()
    {
        // A second UI shaker is reported as an error and left inactive; the first one keeps
        // control.
        if (IsShaking == true)
        {
            Debug.LogError("More than one FxShakeUiCamera is running!");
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

        // Publishes the UI shake offset for readers through the static properties.
        ShakeLocalPosotion = gameObject.transform.localPosition;
        ShakeLocalRotation = gameObject.transform.localRotation;
    }

    void OnDisable()
    {
        // Only the owner clears IsShaking, so a duplicate that was refused does not reset the
        // shared state.
        if (_shakeEnabled)
        {
            IsShaking = false;
        }
    }
}

using UnityEngine;

/// <summary>
/// Keeps the city's main camera behind and above the player it is put on, at a fixed offset,
/// easing toward its place each frame.
/// </summary>
public class CameraCtrl : MonoBehaviour
{
    public Vector3 m_kOffset = new Vector3(0.0f, 12.0f, -10.0f);
    public float m_fFollowSpeed = 5.0f;

    void LateUpdate()
    {
        Camera kCamera = Camera.main;
        if (kCamera == null)
            return;
        Vector3 kDest = transform.position + m_kOffset;
        kCamera.transform.position = Vector3.Lerp(kCamera.transform.position, kDest, Mathf.Clamp01(m_fFollowSpeed * Time.deltaTime));
        kCamera.transform.LookAt(transform.position);
    }
}

/*
 * Applies this component's fog values to Unity's global RenderSettings while enabled and puts back
 * a saved snapshot when disabled. The snapshot and its flag are static, so all instances share
 * one. Awake takes the snapshot only while the flag is clear, and _Restore clears the flag, so the
 * next Awake after any disable takes a fresh snapshot.
 */
using UnityEngine;

public class CP_Fog : MonoBehaviour
{
    public bool fog;
    public Color fogColor;
    public FogMode fogMode;
    public float fogDensity;
    public float fogEndDistance;
    public float fogStartDistance;
    public bool updateValue = false;

    /// <summary>
    /// Shared snapshot of the RenderSettings fog values. While the flag is set, a second fog object
    /// waking up does not overwrite the values that will be restored.
    /// </summary>
    private static bool _originalRenderSettingFog;
    private static Color _originalRenderSettingFogColor;
    private static FogMode _originalRenderSettingFogMode;
    private static float _originalRenderSettingFogDensity;
    private static float _originalRenderSettingFogEndDistance;
    private static float _originalRenderSettingFogStartDistance;
    private static bool _hasSavedOrignalRenderSetting = false;

    private void Awake()
    {
        if (_hasSavedOrignalRenderSetting == false)
        {
            _SaveOriginalRenderSettings();
            _hasSavedOrignalRenderSetting = true;
        }
    }

    private void OnEnable()
    {
        // OnEnable runs after Awake, so the snapshot is taken before this object's fog replaces
        // the global settings.
        _UseFog();
    }

    private void OnDisable()
    {
        _Restore();
    }

    private void _SaveOriginalRenderSettings()
    {
        _originalRenderSettingFog = RenderSettings.fog;
        _originalRenderSettingFogColor = RenderSettings.fogColor;
        _originalRenderSettingFogMode = RenderSettings.fogMode;
        _originalRenderSettingFogDensity = RenderSettings.fogDensity;
        _originalRenderSettingFogEndDistance = RenderSettings.fogEndDistance;
        _originalRenderSettingFogStartDistance = RenderSettings.fogStartDistance;
    }

    private void _Restore()
    {
        RenderSettings.fog = _originalRenderSettingFog;
        RenderSettings.fogColor = _originalRenderSettingFogColor;
        RenderSettings.fogMode = _originalRenderSettingFogMode;
        RenderSettings.fogDensity = _originalRenderSettingFogDensity;
        RenderSettings.fogEndDistance = _originalRenderSettingFogEndDistance;
        RenderSettings.fogStartDistance = _originalRenderSettingFogStartDistance;

        _hasSavedOrignalRenderSetting = false;
    }

    private void _UseFog()
    {
        RenderSettings.fog = fog;
        RenderSettings.fogColor = fogColor;
        RenderSettings.fogMode = fogMode;
        RenderSettings.fogDensity = fogDensity;
        RenderSettings.fogEndDistance = fogEndDistance;
        RenderSettings.fogStartDistance = fogStartDistance;
    }
}

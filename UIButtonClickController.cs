/*
 * Throttles a button. A click turns off its BoxCollider so it takes no more clicks, and Update
 * adds frame time until m_fClickRepeatTime has passed, then turns it back on. With m_bColorTween
 * set, child sprites, sliced sprites, labels and textures are grey while disabled and white when
 * enabled. Without a BoxCollider on the same object the component does nothing.
 */
using UnityEngine;

public class UIButtonClickController : MonoBehaviour 
{
    bool m_bInitSuccess = true;

    /// <summary>
    /// Seconds the button stays disabled after a click.
    /// </summary>
    public float m_fClickRepeatTime = 6.0f;
    public bool m_bColorTween = false;

    /// <summary>
    /// Time since the last click; it only advances while the collider is off.
    /// </summary>
    float m_fClickTime = 0.0f;

    BoxCollider m_kBoxCollider = null;

    void Awake()
    {
        m_kBoxCollider = gameObject.GetComponent<BoxCollider>();
        if (m_kBoxCollider == null)
        {
            m_bInitSuccess = false;
        }
    }

	void Update () 
    {
        if (m_bInitSuccess == false)
        {
            return;
        }

        // An enabled collider means no wait is running, so no time is counted.
        if (m_kBoxCollider.enabled == true)
        {
            return;
        }

        m_fClickTime += Time.deltaTime;

        // With the default 6 s at 60 frames per second, about 360 frames pass before EnableButton
        // runs.
        if (m_fClickTime < m_fClickRepeatTime)
        {
            return;
        }

        EnableButton();
	}

    void OnClick()
    {
        if (m_bInitSuccess == false)
        {
            return;
        }

        // Reset before disabling, so the full wait starts from this click.
        m_fClickTime = 0.0f;

        DisableButton();
    }

    void EnableButton()
    {
        // Widgets are restored to white rather than to their earlier colours, so any tinted widget
        // comes back white.
        Color normalColor = Color.white;

        m_kBoxCollider.enabled = true;

        if (m_bColorTween == false)
        {
            return;
        }

        // GetComponentsInChildren includes this object and, by default, only active children, so
        // inactive children keep their colour.
        UISprite[] sprites = gameObject.GetComponentsInChildren<UISprite>();
        foreach (UISprite sp in sprites)
        {
            sp.color = normalColor;
        }

        UISlicedSprite[] slicedSprites = gameObject.GetComponentsInChildren<UISlicedSprite>();
        foreach (UISlicedSprite sp in slicedSprites)
        {
            sp.color = normalColor;
        }
        UILabel[] labels = gameObject.GetComponentsInChildren<UILabel>();
        foreach (UILabel la in labels)
        {
            la.color = normalColor;
        }

        UITexture[] textures = gameObject.GetComponentsInChildren<UITexture>();
        foreach (UITexture sp in textures)
        {
            sp.color = normalColor;
        }


    }

    void DisableButton()
    {
        Color disableColor = Color.gray;

        m_kBoxCollider.enabled = false;

        if (m_bColorTween == false)
        {
            return;
        }

        UISprite[] sprites = gameObject.GetComponentsInChildren<UISprite>();
        foreach (UISprite sp in sprites)
        {
            sp.color = disableColor;
        }

        UISlicedSprite[] slicedSprites = gameObject.GetComponentsInChildren<UISlicedSprite>();
        foreach (UISlicedSprite sp in slicedSprites)
        {
            sp.color = disableColor;
        }
        UILabel[] labels = gameObject.GetComponentsInChildren<UILabel>();
        foreach (UILabel la in labels)
        {
            la.color = disableColor;
        }

        UITexture[] textures = gameObject.GetComponentsInChildren<UITexture>();
        foreach (UITexture sp in textures)
        {
            sp.color = disableColor;
        }
    }

}

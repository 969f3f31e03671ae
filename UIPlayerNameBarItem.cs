/*
 * Keeps a name bar with zhanli icons over a world object in screen space. SetName binds the bar to
 * a transform and a level, sets the text and loads the icons for that level. LateUpdate projects a
 * point above the target each frame. It shows and moves the bar while the target is in front of
 * the camera and near enough, and hides the name and icons otherwise.
 */
using UnityEngine;

public class UIPlayerNameBarItem : MonoBehaviour {

    public UILabel m_kName;
    public Transform m_kTrans { get; set; }
    public bool m_bInUse { get; set; }

    public UITexture m_kTexZhanliIcon      = null;
    public UISprite  m_sprNumIcon  = null;

    /// <summary>
    /// Starts at -1 and is set by SetName after the icons are loaded; _setPosition shows the icons
    /// only when it is above 0.
    /// </summary>
    int m_iLevel                   = -1;

	void Start () 
    {

	}

    /// <summary>
    /// Running in LateUpdate places the bar after this frame's Update calls have moved the target.
    /// </summary>
    void LateUpdate()
    {
        _setPosition();
    }

    public void SetName(string strName,Transform kTrans, int iLevel)
    {

        gameObject.SetActive(true);
        m_bInUse = true;
        m_kTrans = kTrans;

        m_kName.text = strName;

        // The icon is shown or hidden by whether the name is empty.
        if (m_kName.text == string.Empty)
        {
            m_kTexZhanliIcon.gameObject.SetActive(false);
        }
        else
        {
            m_kTexZhanliIcon.gameObject.SetActive(true);
        }
        // This runs after the name check and sets the visibility of both icons from the level, so
        // the level decides the final state.
        _setIcon(iLevel);
        m_iLevel = iLevel;
    }

    public void _setPosition()
    {
        if (null == Camera.main)
        {
            return;
        }
        if (!m_bInUse)
        {
            return;
        }
        if (m_kTrans == null)
        {
            return;
        }

        // The anchor point is 1.9 units above the target's world position.
        Vector3 v3Pos = m_kTrans.position;
        v3Pos.y += 1.9f;
        Vector3 v3Result = Camera.main.WorldToScreenPoint( v3Pos);
        // Screen coordinates are shifted so the origin is the screen center; on a 1280x720 screen,
        // a point at (800, 500) becomes (160, 140).
        v3Result.y -= Screen.height/2;
        v3Result.x -= Screen.width/2;

        // The z of WorldToScreenPoint is the distance in world units in front of the camera, so
        // the bar shows only for targets in front of the camera and less than 40 units away.
        if (v3Result.z > 0 && v3Result.z < 40)
        {
            m_kName.gameObject.SetActive( true);
            // At level 0 or below, the icons are not touched here and keep the state _setIcon gave
            // them.
            if (m_iLevel > 0)
            {
                m_kTexZhanliIcon.gameObject.SetActive(true);
                m_sprNumIcon.gameObject.SetActive(true);
            }
            
            // Only x and y are replaced by the screen offset; z is taken from the bar's current
            // world position and written as its local position.
            Vector3 v3PosBar = gameObject.transform.position;
            v3PosBar.x = v3Result.x;
            v3PosBar.y = v3Result.y;
            gameObject.transform.localPosition = v3PosBar;
        }
        else
        {
            m_kName.gameObject.SetActive( false);
            m_kTexZhanliIcon.gameObject.SetActive(false);
            m_sprNumIcon.gameObject.SetActive(false);
        }

    }

    void _setIcon(int iLevel)
    {
        //set visable property
        if (iLevel <= 0)
        {
            m_kTexZhanliIcon.gameObject.SetActive(false);
            m_sprNumIcon.gameObject.SetActive(false);
        }
        if (iLevel > 0)
        {
            m_kTexZhanliIcon.gameObject.SetActive(true);
            m_sprNumIcon.gameObject.SetActive(true);
        }

        //load texture
        RenderUtility.LoadUITexture(m_kTexZhanliIcon, "UI/PlayerName/" + GetTileSprText(iLevel), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        //changed sprite name
        m_sprNumIcon.spriteName = GetNumSprText(iLevel);
    }
    string GetTileSprText( int iLevel)
    {
        string strSprName  = string.Empty;
        // Levels below 1 look up level 10's city text, so a texture path is still built for icons
        // that are hidden.
        if(iLevel < 1)
        {
            iLevel = 10;
        }     
        CSVZhanliLevel.Instance().GetCityText(iLevel, out strSprName);
        return strSprName;
    }

    string GetNumSprText(int iLevel)
    {
        string strNameSprName = string.Empty;
        // The level goes to the lookup unchanged, with no substitution for values below 1.
        CSVZhanliLevel.Instance().GetCityNumber(iLevel, out strNameSprName);
        return strNameSprName;
    }
}

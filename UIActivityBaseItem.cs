/*
 * One pooled entry in the activity list. The owning panel calls Init and then SetActivityID.
 * SetActivityID reloads the thumbnail only when its texture name changes, and shows the CSV
 * default title only when LoadUITexture returns false. A click forwards m_iActivityID to the
 * panel's ShowActivitDetail, and SetGray switches the thumbnail between gray and the colour
 * captured in Start.
 */
using UnityEngine;

public class UIActivityBaseItem : MonoBehaviour
{
	public int m_iActivityID;
	public GameObject m_kBtnSelect;
	public UITexture  m_kTexActivityPic;
	public UILabel  m_kLabDefName;

	string m_kTextureName;

	UIActivityBase m_kActivityBase;

	Color m_kOldColor;

	bool m_bLoading = false;

	//////////////////////////////////////////////////////////////////////////
	void Start()
	{
		UIEventListener.Get( m_kBtnSelect ).onClick += OnBtnSelectClick;
		m_kOldColor = m_kTexActivityPic.color;
	}

	void OnDestroy()
	{
		// With the reference cleared, OnBtnSelectClick's null check turns any later click into a
		// no-op.
		m_kActivityBase = null;
	}

	//////////////////////////////////////////////////////////////////////////

	public void Init( UIActivityBase rActivityBase )
	{
		m_kActivityBase = rActivityBase;
	}

	void Update()
	{
		if ( m_bLoading && m_kTexActivityPic.m_bLoaded )
		{
			m_kTexActivityPic.MarkAsChanged();
			m_bLoading = false;
		}
	}

	//////////////////////////////////////////////////////////////////////////
	public void OnBtnSelectClick( GameObject go )
	{
		if ( m_kActivityBase != null )
			m_kActivityBase.ShowActivitDetail( m_iActivityID );
	}

	public void SetActivityID( int iActivityID )
	{
		if ( m_iActivityID != iActivityID )
		{
            // The title is cleared and refilled only when bNeedLoad is false. When the texture
            // name is unchanged, bNeedLoad stays true and the title stays empty.
            m_kLabDefName.text = string.Empty;
            bool bNeedLoad = true;
            string strTextureName = Singleton<SYSActivitySystem>.Instance().GetAcivityTexture(iActivityID);
            if (m_kTextureName != strTextureName)
            {
                m_bLoading = true;
                // Clearing m_bLoaded before requesting the load means Update marks the widget
                // changed only after this load finishes.
                m_kTexActivityPic.m_bLoaded = false;
                bNeedLoad = RenderUtility.LoadUITexture(m_kTexActivityPic,
                                                System.IO.Path.Combine("UI/Activity", strTextureName),
                                                RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED,
                                                "UI/Activity/MiniAllT_Tex");
                m_kTextureName = strTextureName;
            }

            if (!bNeedLoad)
            {
                CSVActivity.Item cActivity = CSVActivity.Instance().GetItem(iActivityID);
                if (cActivity != null)
                {
                    m_kLabDefName.text = cActivity.strDefaultTitle;
                }
            }
        }

		// Assigned after the comparison above, so passing the current ID again does no work.
		m_iActivityID = iActivityID;
	}

	public void SetGray( bool bGray )
	{
		if ( !bGray )
		{
			m_kTexActivityPic.color = Color.gray;
		}
		else
		{
			m_kTexActivityPic.color = m_kOldColor;
		}
	}

	public int GetActivtiyID()
	{
		return m_iActivityID;
	}
}

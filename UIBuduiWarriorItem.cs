/*
 * Shows the commander card of one troop slot: its name with level and a portrait, or a placeholder
 * object when no card is found for the slot's guid. SetTroopIndex picks the slot. Update refreshes
 * when either the card system's dirty flag or the troop data's dirty flag changes, and caches each
 * flag on its own.
 */
using UnityEngine;

public class UIBuduiWarriorItem : MonoBehaviour {

    public GameObject m_kHasObj;
    public GameObject m_kNotObj;
    public GameObject m_kPortraitBack;

    /*
		武将名称
	*/
    public UILabel m_lblWarriorName;

    UIPortraitByGuid m_kPortrait;

    /// <summary>
    /// Used directly as an index into the troops list, so it must be set to a valid slot before the
    /// first Update.
    /// </summary>
    int m_nTroopIndex;

    int m_nCardDirtyflag = -1;
    int m_nTroopDirtyflag = -1;

    public void SetTroopIndex( int nTroopIndex )
    {
        m_nTroopIndex = nTroopIndex;
    }

    // Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

        if ( m_nCardDirtyflag != Singleton<SYSCardSystem>.Instance().GetDirtyFlag() )
        {
            refreshUI();

            m_nCardDirtyflag = Singleton<SYSCardSystem>.Instance().GetDirtyFlag();
        }

        if ( m_nTroopDirtyflag != PlayerData.Instance().GetDataDirtyFlag( DataTypeIndex.DTI_Troops ) )
        {
            refreshUI();

            m_nTroopDirtyflag = PlayerData.Instance().GetDataDirtyFlag( DataTypeIndex.DTI_Troops );
        }
	}

    /// <summary>
    /// Reads the slot's commander guid and looks the card up. The portrait is created once,
    /// parented under m_kHasObj and reused, and later calls only rebind it to the current guid.
    /// </summary>
    void refreshUI()
    {
        sanguoprotocol.SCDataTroops kTroop = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>( DataTypeIndex.DTI_Troops );

        int nGuid = kTroop.troops[ m_nTroopIndex ].commandercardguid;

        Card kCard = Singleton<SYSCardSystem>.Instance().FindOneCard( nGuid );

        // 卡牌没有找到则设为空
        if ( kCard == null )
        {
            if ( m_kHasObj.activeSelf )
                m_kHasObj.SetActive( false );
            if ( !m_kNotObj.activeSelf )
                m_kNotObj.SetActive( true );
            return;
        }

        if ( !m_kHasObj.activeSelf )
            m_kHasObj.SetActive( true );
        if ( m_kNotObj.activeSelf )
            m_kNotObj.SetActive( false );

        // For a level-12 card this gives the name, a line break, then Lv.12.
        string kName = kCard.Name() + "\nLv." + kCard.GetLevel();

        m_lblWarriorName.text = kName;

        if ( m_kPortrait == null )
        {
            m_kPortrait = UICardFactory.GetUIPortraitByGuid();

            UIManager.AddChild( m_kHasObj, m_kPortrait.gameObject );
            m_kPortrait.gameObject.transform.localPosition = new Vector3( -117.5f, 0f, -1f );
            m_kPortrait.gameObject.transform.localScale = new Vector3( 1f, 1f, 1f );

            m_kPortrait.gameObject.GetComponent<UIPortrait>().SetKilled(true);
            
            m_kPortrait.gameObject.SetActive( true );
        }

        m_kPortrait.SetGuid( nGuid );
    }

}

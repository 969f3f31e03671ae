/*
 * Shows one equipment entry in the war factory list and turns a drag on it into a placement.
 * SetData fills the name, icon, stars, new badge and remaining-count sprite, and caches the item,
 * its level-info area index and its tip text. It must run before any press or drag, because those
 * read the cached item. A click shows the tip and clears the new mark. Dragging past a short delay
 * shows a floating icon under the pointer. Releasing passes the position and equipment type id to
 * warFactory.OnSetItem, then resets the icon, the floor marking and the main UI.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIWarFactoryItem : MonoBehaviour
{
    public UITexture m_kIcon;
    public UILabel m_kLabelName;
    public UITexture m_kTexNew;
    public UISprite m_kPrompt;
    public List<UISprite> m_kListStar = new List<UISprite>();
    public GameObject m_kStarObj;

    public UIWarFactory warFactory;
    public GameObject m_kObjDragIcon;
    public UITexture m_kTexDragIcon;
    public UIRoot m_kRoot;
    public GameObject m_kMainUi;
    public UIBuzhenMain m_kBuzhenMain;
    

    private string m_kLabTipDesc;
    
    /// <summary>
    /// Area index from the equipment level info, passed to SetFloorType while dragging. It stays -1
    /// until SetData reaches that row, and -1 is also the value that clears the floor marking.
    /// </summary>
    private int m_nType = -1;
    private int m_nId;
    private int m_nCost;

    private int m_nLimitCount = 0;

    private bool bActivity = false;

    private CSVEquipment.Item m_kItem;
    private sanguoprotocol.EquipmentAssetData m_kData;

    /// <summary>
    /// Counts OnDrag calls in the current gesture. The drag only takes effect after 12 calls, and
    /// the count is reset on release after an activated drag.
    /// </summary>
    private int nTime = 0;   //拖动图标显示延时
  

    public void SetData(sanguoprotocol.EquipmentAssetData data,int nDeployCount)
    {
        // Stars are hidden first, so an entry that returns early for null data or a missing table
        // row shows no stars.
        ShowStar(0);

        if (data == null)
        {
            return;
        }

        m_kData = data;
        m_nId = m_kData.EquipmentTypeID;    //装备勋章类型id

        m_kTexNew.gameObject.SetActive(false);
        // The badge stays shown if the id appears anywhere in the new-equipment list.
        List<int> kNew = Singleton<SYSBuduiSystem>.Instance().GetNewEquipment();
        for (int i = 0; i < kNew.Count; i++)
        {
            if (m_nId == kNew[i])
            {
                m_kTexNew.gameObject.SetActive(true);
            }
        }

        CSVEquipment.Item kItem = CSVEquipment.Instance().GetItem(m_nId);
        if (kItem == null)
        {
            return;
        }

        m_kItem = kItem;

        int nType = Singleton<SYSBuduiSystem>.Instance().GetBaseTypeById(m_nId);
        CSVEquipmentLevelInfo.Item baseId = CSVEquipmentLevelInfo.Instance().GetItem(nType);
        if (baseId == null)
        {
            return;
        }

        m_nType = baseId.nAreaIndex;

        m_kLabelName.text = m_kItem.strName;

        List<int> nLists01 = new List<int>();
        if (data == null)
        {
            for (int i = 0; i < 4; i++)
                nLists01.Add(0);
        }
        else
            nLists01 = data.AttributeLevel;

        string nAtts = Singleton<SYSBuduiSystem>.Instance().GetEquipmentAttDesc(m_kItem.id, nLists01);
        // The tip is the name wrapped in NGUI color markup closed by [-], followed by the
        // attribute description on the next line.
        m_kLabTipDesc = "[fedc6f]" + m_kItem.strName + "[-]\n" + nAtts;

        // Remaining placements are the table limit minus the copies already deployed. For example,
        // a limit of 3 with 1 deployed leaves 2; zero or less blocks both dragging and placing.
        m_nLimitCount = m_kItem.nLimitCount - nDeployCount;
        m_kPrompt.spriteName = SYSInfoSystem.Instance().GetNumSet03Atlas(m_nLimitCount);

        int nStar = kItem.nStar;
        ShowStar(nStar);

        RenderUtility.LoadUITexture(m_kIcon, m_kItem.strIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);

        gameObject.SetActive(true);
    }

    private void OnClick()
    { 
        warFactory.SelectTip(m_kLabTipDesc, gameObject.transform.localPosition.x);

        if (m_kTexNew.gameObject.activeSelf)
        {
            Singleton<SYSBuduiSystem>.Instance().SetNewEquipment(m_nId, false);
            m_kTexNew.gameObject.SetActive(false);
        }

    }

    private void OnDrag()
    {
        nTime ++;

        // Only the 13th and later drag events act, so short drags do not start a placement.
        if (nTime > 12)
        { 
            bActivity = true; 
            warFactory.SelectTip(string.Empty,0);

            if (m_nLimitCount <= 0)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_EquipmentNotice01);
                return;
            }

            Vector3 kPos = new Vector3();

            // Converts the pointer to screen-centred coordinates, then scales them by the UIRoot
            // pixel size adjustment. On a 1280x720 screen a pointer at (1000,500) becomes
            // (360,140) before scaling. Half the width and height use integer division.
            kPos.x = Input.mousePosition.x - Screen.width / 2;
            kPos.y = Input.mousePosition.y - Screen.height / 2;

            Vector3 kSize = kPos * m_kRoot.pixelSizeAdjustment;

            if (!m_kObjDragIcon.activeSelf)
            {
                m_kObjDragIcon.SetActive(true);
                RenderUtility.LoadUITexture(m_kTexDragIcon, m_kItem.strIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
            }

            m_kObjDragIcon.transform.localPosition = kSize;

            m_kBuzhenMain.SetFloorType(m_nType, gameObject);
            // Moves the main UI down by 300 only while it is not already below zero, so repeated
            // drag events do not push it further. Release puts it back at the origin.
            if(warFactory.GetMainUIPos().y >=0)
                warFactory.MoveMainUI(new Vector3(0, -300, 0));

        }     
    }

    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            MessageHelper.Broadcast<int,EMiliType>(MessageName.MN_BuZhenObjClick,-1,EMiliType.MT_QiBing);
        }
        else
        {
            if (!bActivity)
            {
                return;
            }

            nTime = 0;

            // Placing also needs room on the factory side. On failure, every drag effect is
            // undone, the same way as after a successful drop.
            if (m_nLimitCount <= 0 || warFactory.GetLimitCount() <= 0)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_EquipmentNotice02);
                m_kObjDragIcon.SetActive(false);
                m_kBuzhenMain.SetFloorType(-1, gameObject);
                m_kMainUi.transform.localPosition = new Vector3(0, 0, 0);
                bActivity = false;
                return;
            }

            Vector3 kPos = new Vector3();

            kPos.x = Input.mousePosition.x - Screen.width / 2;
            kPos.y = Input.mousePosition.y - Screen.height / 2;
            kPos.z = -3;

            Vector3 kSize = kPos * m_kRoot.pixelSizeAdjustment;

            warFactory.OnSetItem(kSize, m_kData.EquipmentTypeID);

            m_kObjDragIcon.SetActive(false);

            m_kBuzhenMain.SetFloorType(-1, gameObject);
            warFactory.gameObject.SetActive(true);
            m_kMainUi.transform.localPosition = new Vector3(0, 0, 0);

            bActivity = false;
        }
    }

    void ShowStar(int nCount)
    {
        for (int i = 0; i < m_kListStar.Count; i++)
        {
            // Star i shows when i < nCount, so nCount 2 shows the first two stars.
            if (i <= nCount - 1)
            {
                m_kListStar[i].gameObject.SetActive(true);
            }
            else
            {
                m_kListStar[i].gameObject.SetActive(false);
            }
        }

        if (nCount <= 1)
        {
            m_kStarObj.transform.localPosition = new Vector3(0, m_kStarObj.transform.localPosition.y, m_kStarObj.transform.localPosition.z);
        }
        else
        {
            // Shifts the star row left to keep it centred. For example, 3 stars give x = -16.5 * 2
            // * 0.7 = -23.1; 0 or 1 star keeps x at 0.
            m_kStarObj.transform.localPosition = new Vector3(-16.5f * (nCount - 1) * 0.7f, m_kStarObj.transform.localPosition.y, m_kStarObj.transform.localPosition.z);
        }
    }
}

/*
 * Drives one piece of equipment on the formation board. Init binds it by index to an entry of the
 * board's EquipmentDeployAsset, loads its name, icon and effect range, sets its allowed cell band
 * and builds the UI/cell matrices; RefreshUI then places it from the entry's stored position. A
 * click or a drag start makes it ACTIVE and broadcasts MN_SelectWarItem, which drops other ACTIVE
 * instances back to NORMAL. While ACTIVE, Update moves the icon to the empty in-bounds cell under
 * the drag button, LateUpdate keeps that button in bounds and back on the icon after release, and
 * OnDragEnd reports the position to the board.
 */
using UnityEngine;
using System.Collections.Generic;
using sanguoprotocol;

public class UIWarEquipment : MonoBehaviour
{
    public enum State
    {
        NORMAL,
        ACTIVE,
    }
    /// <summary>
    /// NORMAL hides the arrow, range ring and floor highlight; ACTIVE shows them and lets Update
    /// and LateUpdate follow the drag. Within this class it changes only through setActive and
    /// setNormal.
    /// </summary>
    public State m_eState;

    public GameObject m_kDragBtnObj;
    public GameObject m_kIconBlockObj;
    public UITexture m_kIcon;
    public UISprite m_kBaseSprite;
    public UILabel m_kName;
    public GameObject m_kBattlePanel;
    public UIBuzhenMain m_kBuzhen;
    public GameObject m_kArrow;
    public GameObject m_kRange;

    //UIBuzhen的Panel和BattleCellsManager是平行结构
    public Matrix4x4 m_kMatCell2UI;
    /// <summary>
    /// Cell-to-UI transform and its inverse. calcTrans, called from Init and GetMax4Pos, sets both,
    /// and every position conversion in this class depends on it having run.
    /// </summary>
    public Matrix4x4 m_kMatUI2Cell;

    /// <summary>
    /// Cell-space bounds, exclusive: checkVisible needs minX &lt; x &lt; maxX and minY &lt; y &lt;
    /// maxY, and checkBoundary clamps to the cell centers half a cell inside them. The Y pair is
    /// rewritten from config by area, while this class does not rewrite the X pair.
    /// </summary>
    public int minX;
    public int minY;

    public int maxX = 11;
    public int maxY = 6;

    //装备信息
    private CSVEquipment.Item m_kItem;
    /// <summary>
    /// Effect row of the equipment: its range sizes m_kRange, and its nShowFlag decides whether the
    /// range shows when active. While it is null, showing the area leaves m_kRange untouched.
    /// </summary>
    private CSVEquipmentEffect.Item m_kEffectItem;

    private bool m_bChange;

    private Vector3 m_nTopPos = new Vector3();

    /// <summary>
    /// Current position as cell coordinates divided by the board's column and row counts (see
    /// calcRelativePos). It is set only from cell centers, and OnDragEnd sends it to the board.
    /// </summary>
    private Vector2 m_kPosRelative = Vector2.zero;

    /// <summary>
    /// Baseline for IsMoved and Reset. It is taken from the deploy entry when Init runs with
    /// create, and SavePostion replaces it.
    /// </summary>
    private Vector2 m_kOldPosRelative = Vector2.zero;
    
    //所处区域 上一区 下一区
    private int m_nLegArea = -1;

    /// <summary>
    /// Deploy entry at m_nIndexOfTroop; Init and setPosition reload it from the board's current
    /// EquipmentDeployAsset.
    /// </summary>
    private EquipmentDeployData m_kDeployData;

    /// <summary>
    /// Index into the board's DeployData list, -1 when unbound. After Clear sets it back to -1,
    /// setPosition hides this object.
    /// </summary>
    private int m_nIndexOfTroop = -1;
    
    void Start()
    {
        // A click on the drag button runs the same activation as a drag start.
        UIEventListener.Get(m_kDragBtnObj).onClick += OnDragBtnClick;
        m_bChange = false;
    }

    public void Clear()
    {
        m_nIndexOfTroop = -1;
    }

    public int GetIndexID()
    {
        return m_nIndexOfTroop;
    }

    void OnDestroy()
    {
        // The listeners are added in Init, so they are removed here when the object is destroyed.
        MessageHelper.RemoveListener<int, string>(MessageName.MN_SelectWarItem, OnMSGWarItemClick);
        MessageHelper.RemoveListener<int, EMiliType>(MessageName.MN_BuZhenObjClick, OnMSGBuZhenObjClick);
    }

    void Update()
    {
        if( m_eState == State.ACTIVE )
        {
            checkMove();
        }
        
    }

    void LateUpdate()
    {
        if (m_eState == State.ACTIVE)
        {
            // Runs after Update's checkMove, so the icon has already reached the latest accepted
            // cell before the button is clamped or snapped back onto it.
            restrictDragBtnMove();
            //保证拖拽与Icon之间的位置关系
            moveDragBtn2Icon();
        }
    }

    /// <summary>
    /// Works out where equipment of type nId dropped at UI position pos would sit, stores that in
    /// m_kPosRelative and returns it. It loads the area's Y band, converts pos into cell space
    /// relative to the battle panel and snaps it to a cell center. If that cell is outside the band
    /// or taken, getEmptyPos supplies one, and the result is then clamped into bounds. Returns
    /// (100, 100) when the level row for the type's base id is missing.
    /// </summary>
    public Vector2 GetMax4Pos(int nId, Vector3 pos)
    {
        Vector2 nMax4Pos = new Vector2(100.0f, 100.0f);
        int nUpID = Singleton<SYSBuduiSystem>.Instance().GetBaseTypeById(nId);
        CSVEquipmentLevelInfo.Item kUpEquip = CSVEquipmentLevelInfo.Instance().GetItem(nUpID);
        if (kUpEquip == null)
        {
            return nMax4Pos;
        }
        m_nLegArea = kUpEquip.nAreaIndex;

        string strTmp;

        // When the BuZhen config keys are missing, area 1 uses cell rows between -6 and 0 and area
        // 2 rows between -12 and 0. Any other area keeps the previous minY and maxY, and a present
        // but non-numeric value makes int.Parse throw.
        switch (m_nLegArea)
        {
            case (int)SLDT_TYPE.SLDT_TYPE1:
                //第一区上半场
                if (Singleton<UT_IniConfigSystem>.Instance().Get("BuZhen", "Max01y",out strTmp))
                {
                    maxY = int.Parse(strTmp);
                }
                else
                {
                    maxY = 0;
                }

                if (Singleton<UT_IniConfigSystem>.Instance().Get("BuZhen", "Min01y", out strTmp))
                {
                    minY = int.Parse(strTmp);
                }
                else
                {
                    minY = -6;
                }

                break;
            case (int)SLDT_TYPE.SLDT_TYPE2:
                //第二区下半场
                if (Singleton<UT_IniConfigSystem>.Instance().Get("BuZhen", "Max02y", out strTmp))
                {
                    maxY = int.Parse(strTmp);
                }
                else
                {
                    maxY = 0;
                }

                if (Singleton<UT_IniConfigSystem>.Instance().Get("BuZhen", "Min02y", out strTmp))
                {
                    minY = int.Parse(strTmp);
                }
                else
                {
                    minY = -12;
                }
                break;
            default:
                break;
        }
        //计算坐标转换
        calcTrans();

        
        // The cell matrices are measured from the battle panel's origin, so the panel's local
        // offset is removed before converting.
        pos -= new Vector3(m_kBattlePanel.transform.localPosition.x, m_kBattlePanel.transform.localPosition.y, 0.0f);

        Vector3 posCell = m_kMatUI2Cell.MultiplyPoint(pos);
        //校准位置
        clapToCellCenter(ref posCell);
        // Short-circuit evaluation means occupancy is asked only for cells inside the bounds.
        if (!checkVisible(posCell) || !m_kBuzhen.IsEquipmentPosEmpty(calcRelativePos(posCell)))
        {
            posCell = getEmptyPos();
        }

        // Clamps whichever cell was chosen to the outermost cell centers of the bounds.
        checkBoundary(ref posCell);
        m_kPosRelative = calcRelativePos(posCell);

        nMax4Pos = new Vector2(m_kPosRelative.x, m_kPosRelative.y);

        return nMax4Pos;
        
    }
    //初始化
    public void Init(int nIndex, bool create)
    {
        // Binds this item to DeployData[nIndex]. The listeners are registered before any check, so
        // they exist even when a later lookup returns early. Name, icon, range, area band and
        // matrices are set only when every lookup succeeds.
        MessageHelper.AddListener<int, string>(MessageName.MN_SelectWarItem, OnMSGWarItemClick);
        MessageHelper.AddListener<int, EMiliType>(MessageName.MN_BuZhenObjClick, OnMSGBuZhenObjClick);

        EquipmentDeployAsset kEquipPlace = m_kBuzhen.GetEquipmentDeploy();
        if (kEquipPlace == null || kEquipPlace.DeployData == null)
        {
            return;
        }

        if (nIndex < 0 || nIndex >= kEquipPlace.DeployData.Count)
        {
            return;
        }
        m_nIndexOfTroop = nIndex;
        m_kDeployData = kEquipPlace.DeployData[m_nIndexOfTroop];
        int nActualId = m_kDeployData.EquipmentTypeID;
        //获取装备
        int nBaseId = Singleton<SYSBuduiSystem>.Instance().GetBaseTypeById(nActualId);
        CSVEquipmentLevelInfo.Item kUpEquip = CSVEquipmentLevelInfo.Instance().GetItem(nBaseId);
        if (kUpEquip == null)
        {
            return;
        }
        m_kItem = CSVEquipment.Instance().GetItem(nActualId);
        if (m_kItem == null)
        {
            return;
        }
        //初始化装备
        //名字
        setName(m_kItem.strName);
        //icon
        RenderUtility.LoadUITexture(m_kIcon, m_kItem.strIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);

        string strScale = m_kItem.strScale;
        CInt3ParamList kXYSList = new CInt3ParamList();
        kXYSList.SetData(strScale);
        List<SParamData3> datas = kXYSList.GetList();
        // The scale string holds one x,y,scale triple. The count check is on list entries, and
        // only the first entry is read.
        if (datas.Count >= 1)
        {
            float fx = datas[0].m_iParam1;
            float fy = datas[0].m_iParam2;
            float fs = datas[0].m_iParam3;
            // The triple places the icon and scales it uniformly in x and y, while z keeps its
            // current value.
            m_kIcon.transform.localPosition = new Vector3(fx, fy, m_kIcon.transform.localPosition.z);
            m_kIcon.transform.localScale = new Vector3(fs, fs, m_kIcon.transform.localScale.z);
        }

        int nEffectId = m_kItem.nEffectID;
        m_kEffectItem = CSVEquipmentEffect.Instance().GetItem(nEffectId);
        if (m_kEffectItem == null)
        {
            return;
        }

        // Range ring scale: an effect range of 8 maps to 200 and 16 to 400, and the int cast drops
        // any fraction.
        float fRange = (int)((m_kEffectItem.fEffectRange / 8) * 200);

        m_kRange.transform.localScale = new Vector3(fRange, fRange, 1.0f);

        //所处区域
        m_nLegArea = kUpEquip.nAreaIndex;
        string strTmp;
        // Same area bounds and defaults as in GetMax4Pos.
        switch (m_nLegArea)
        {
            case (int)SLDT_TYPE.SLDT_TYPE1:
                if (Singleton<UT_IniConfigSystem>.Instance().Get("BuZhen", "Max01y", out strTmp))
                {
                    maxY = int.Parse(strTmp);
                }
                else
                {
                    maxY = 0;
                }

                if (Singleton<UT_IniConfigSystem>.Instance().Get("BuZhen", "Min01y", out strTmp))
                {
                    minY = int.Parse(strTmp);
                }
                else
                {
                    minY = -6;
                }

                break;
            case (int)SLDT_TYPE.SLDT_TYPE2:
                if (Singleton<UT_IniConfigSystem>.Instance().Get("BuZhen", "Max02y", out strTmp))
                {
                    maxY = int.Parse(strTmp);
                }
                else
                {
                    maxY = 0;
                }

                if (Singleton<UT_IniConfigSystem>.Instance().Get("BuZhen", "Min02y", out strTmp))
                {
                    minY = int.Parse(strTmp);
                }
                else
                {
                    minY = -12;
                }
                break;
            default:
                break;
        }

        //计算坐标转换
        calcTrans();
       
        //表示第一次设置了新兵种
        if (create)
        {
            m_kOldPosRelative = new Vector2(m_kDeployData.fPosx, m_kDeployData.fPosy);
        }
        
    }
    
    //UI刷新
    public void RefreshUI()
    {
        // Relies on the matrices built in Init, so Init has to run first.
        setPosition();
    }

    void setName(string name)
    {
        m_kName.text = name;
    }

    public Vector2 GetRelativePos()
    {
        return m_kPosRelative;
    }

    public int GetDeployDataId()
    {
        // -1 when Init never reached the deploy entry.
        if (m_kDeployData == null)
        {
            return -1;
        }

        return m_kDeployData.EquipmentTypeID;
    }

    void setMilitypeSprite()
    {
        
    }

    public void setActive()
    {
        m_eState = State.ACTIVE;
        showLegArea(true);
    }

    public void setNormal()
    {
        m_eState = State.NORMAL;
        showLegArea(false);
    }

    /// <summary>
    /// Shows or hides the arrow, range ring and floor highlight for this item's area. With an
    /// effect row loaded, nShowFlag 1 keeps the range hidden and any other value shows it.
    /// SetFloorType gets the area index to highlight, or -1 to clear.
    /// </summary>
    void showLegArea(bool bShow)
    {
        if (bShow)
        {
            //箭头
            m_kArrow.SetActive(true);

            if (m_kEffectItem != null)
            {
                int nTmp = m_kEffectItem.nShowFlag;

                if (nTmp == 1)
                {
                    m_kRange.SetActive(false);
                }
                else
                {
                    m_kRange.SetActive(true);
                }
            }
            //灰显
            m_kBuzhen.SetFloorType(m_nLegArea, gameObject);
        }
        else
        {
            //箭头
            m_kArrow.SetActive(false);
            //范围
            m_kRange.SetActive(false);

            m_kBuzhen.SetFloorType(-1, gameObject);
        }
    }

    /// <summary>
    /// Divides cell coordinates by the board's column and row counts. TransRalativePosToUI
    /// multiplies them back, so the two undo each other apart from cell snapping.
    /// </summary>
    Vector2 calcRelativePos(Vector2 kPosCell)
    {
        Vector2 relPos = Vector2.zero;
        relPos.x = kPosCell.x / UIBuzhenMain.ms_nCellCol;
        relPos.y = kPosCell.y / UIBuzhenMain.ms_nCellRow;
        return relPos;
    }

    /// <summary>
    /// Moves the icon to the cell under the drag button only when that cell lies strictly inside
    /// the bounds and the board reports it empty. Otherwise the icon and m_kPosRelative stay on the
    /// last accepted cell.
    /// </summary>
    void checkMove()
    {
        Vector3 posCell = m_kMatUI2Cell.MultiplyPoint(m_kDragBtnObj.transform.localPosition);
        clapToCellCenter(ref posCell);
        if (!checkVisible(posCell))
        {
            return;
        }
        Vector2 relPos = calcRelativePos(posCell);
        if (!m_kBuzhen.IsEquipmentPosEmpty(relPos))
        {
            return;
        }
        m_kPosRelative = relPos;
        Vector3 posUI = m_kMatCell2UI.MultiplyPoint(posCell);
        posUI.z = -3.0f;
        m_kIconBlockObj.transform.localPosition = posUI;
    }

    /// <summary>
    /// Snaps each axis to the center of the cell it falls in, measured by magnitude: 2.3 becomes
    /// 2.5 and -2.3 becomes -2.5. 0 becomes 0.5 because Mathf.Sign(0) is 1.
    /// </summary>
    void clapToCellCenter(ref Vector3 kPosCell)
    {
        kPosCell.x = (Mathf.Floor(Mathf.Abs(kPosCell.x)) + 0.5f) * Mathf.Sign(kPosCell.x);
        kPosCell.y = (Mathf.Floor(Mathf.Abs(kPosCell.y)) + 0.5f) * Mathf.Sign(kPosCell.y);
    }

    /// <summary>
    /// Treats the drag as over when no finger is down on touch devices, or when the left mouse
    /// button is up otherwise. It then puts the drag button back on the icon, so between drags the
    /// two coincide.
    /// </summary>
    void moveDragBtn2Icon()
    {
        bool end = false;
        if (SanguoDef.canTouch())
        {
            if (Input.touchCount == 0)
            {
                end = true;
            }
        }
        else
        {
            if (!Input.GetMouseButton(0))
            {
                end = true;
            }
        }
        if (end)
        {
            m_kDragBtnObj.transform.localPosition = m_kIconBlockObj.transform.localPosition;
        }
    }

    /// <summary>
    /// Reloads the deploy entry and puts the icon and drag button at its stored relative position.
    /// It then converts back to cell space and re-snaps, so m_kPosRelative holds the cell-center
    /// value. An out-of-range index (including -1 after Clear) or a null entry hides the object,
    /// and success shows it.
    /// </summary>
    void setPosition()
    {
        EquipmentDeployAsset kEquipPlace = m_kBuzhen.GetEquipmentDeploy();
        if (kEquipPlace == null || kEquipPlace.DeployData == null)
        {
            return;
        }

        if (m_nIndexOfTroop < 0 || m_nIndexOfTroop >= kEquipPlace.DeployData.Count)
        {
            //无效数据
            gameObject.SetActive(false);
            return;
        }
        //加载各项数据
        m_kDeployData = kEquipPlace.DeployData[m_nIndexOfTroop];
        if (m_kDeployData == null)
        {
            //数据无效
            gameObject.SetActive(false);
            return;
        }
        //位置设置
        m_kPosRelative.x = m_kDeployData.fPosx;
        m_kPosRelative.y = m_kDeployData.fPosy;

        Vector3 posUI = TransRalativePosToUI(m_kPosRelative.x, m_kPosRelative.y, m_kIconBlockObj.transform.localPosition.z);
        posUI.z = -3.0f;
        m_kIconBlockObj.transform.localPosition = posUI;
        m_kDragBtnObj.transform.localPosition = posUI;

        Vector3 posCell = m_kMatUI2Cell.MultiplyPoint(posUI);
        clapToCellCenter(ref posCell);
        m_kPosRelative = calcRelativePos(posCell);

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Same placement as setPosition but from a given relative position, without reading the deploy
    /// entry or changing visibility; Reset uses it.
    /// </summary>
    void SetPosition(Vector2 pos)
    {
        Vector3 posUI = TransRalativePosToUI(pos.x, pos.y, m_kIconBlockObj.transform.localPosition.z);
        posUI.z = -3.0f;
        m_kIconBlockObj.transform.localPosition = posUI;
        m_kDragBtnObj.transform.localPosition = posUI;
        Debug.Log("index: " + m_nIndexOfTroop + " pos: " + posUI.ToString());

        Vector3 posCell = m_kMatUI2Cell.MultiplyPoint(posUI);
        clapToCellCenter(ref posCell);
        m_kPosRelative = calcRelativePos(posCell);

        Debug.Log("index: " + m_nIndexOfTroop + "Cell pos: " + posCell.ToString());
    }

    /// <summary>
    /// Scales relative coordinates back to cell coordinates and maps them into UI space; callers
    /// then force z to -3.
    /// </summary>
    Vector3 TransRalativePosToUI(float fx, float fy, float zUI)
    {
        Vector3 posUI = new Vector3(fx * UIBuzhenMain.ms_nCellCol, fy * UIBuzhenMain.ms_nCellRow, 0.0f);
        posUI = m_kMatCell2UI.MultiplyPoint(posUI);
        return posUI;
    }


    /// <summary>
    /// Builds the fixed cell-to-UI mapping. A shear tilts cell space, then the result is scaled
    /// uniformly by one cell width, turned 180° about X (flipping Y), turned -33.51° about Z and
    /// moved to (-840, -186.5). Since m_kMatCell2UI = trs * m, the shear acts before the TRS.
    /// Nothing depends on the item, so every call gives the same pair.
    /// </summary>
    void calcTrans()
    {
        //UI 与CELL坐标系位置、朝向和尺度
        Vector3 t = new Vector3(-840.0f, -186.5f, 0.0f);
        Quaternion r = Quaternion.AngleAxis(-33.51f, Vector3.forward);
        Quaternion f = Quaternion.AngleAxis(180, Vector3.right);

        Quaternion rot = r * f;

        Vector3 s = new Vector3(UIBuzhenMain.ms_fCellWidth, UIBuzhenMain.ms_fCellWidth, 1.0f);
        Matrix4x4 trs = Matrix4x4.TRS(t, rot, s);

        //行走方向稍微倾斜一个角度，与地板吻合
        Matrix4x4 m = Matrix4x4.identity;
        // Sheared x = x + tan(-23°)·y, about x - 0.424·y, so cell (0, 2) shifts to x ≈ -0.85.
        m.m01 = Mathf.Tan(-23.0f * Mathf.Deg2Rad);

        m_kMatCell2UI = trs * m;
        m_kMatUI2Cell = m_kMatCell2UI.inverse;
    }

    /// <summary>
    /// Clamps the drag button into the bounds by a round trip through cell space. Unlike checkMove
    /// it does not snap to a cell center, so the button still moves smoothly inside the bounds.
    /// </summary>
    void restrictDragBtnMove()
    {
        Vector3 posDragBtn = m_kDragBtnObj.transform.localPosition;

        Vector3 posCell = m_kMatUI2Cell.MultiplyPoint(posDragBtn);

        checkBoundary(ref posCell);

        posDragBtn = m_kMatCell2UI.MultiplyPoint(posCell);
        m_kDragBtnObj.transform.localPosition = posDragBtn;
    }

    /// <summary>
    /// Strict bounds: with minY -6 and maxY 0, cell centers -5.5 to -0.5 pass, and a point exactly
    /// on a bound fails.
    /// </summary>
    bool checkVisible(Vector3 pos)
    {
        return pos.x < maxX && pos.x > minX
            && pos.y < maxY && pos.y > minY;
    }

    //由于已经调整过坐标系，所以需要针对Min_X，Max_X等　进行特殊判定
    void checkBoundary(ref Vector3 kPosCell)
    {
        // Clamps to the outermost cell centers: with minX 0 and maxX 11, x ends in [0.5, 10.5].
        kPosCell.x = Mathf.Max(minX + 0.5f, kPosCell.x);
        kPosCell.x = Mathf.Min(kPosCell.x, maxX - 0.5f);

        kPosCell.y = Mathf.Max(minY + 0.5f, kPosCell.y);
        kPosCell.y = Mathf.Min(kPosCell.y, maxY - 0.5f);
    }

    /// <summary>
    /// Scans cell centers from the top-right corner (maxX - 0.5, maxY - 0.5) leftwards and returns
    /// the first one the board reports empty. Once x drops below minX, it wraps to the right end of
    /// the next row down. With minX 0 and maxX 11, each row checks x = 10.5 down to 0.5.
    /// </summary>
    Vector3 getEmptyPos()
    {
        float x = maxX - 0.5f,
            y = maxY - 0.5f;

        while (!m_kBuzhen.IsEquipmentPosEmpty(calcRelativePos(new Vector2(x, y))))
        {
            x--;
            if (x < minX)
            {
                x = maxX - 0.5f;
                y--;
            }
        }
        return new Vector3(x, y, 0.0f);
    }

    public void OnDragStart()
    {
        _active();
    }

    //拖拽完成
    void OnDragEnd()
    {
        // Sends the last accepted cell's relative position, not where the drag button was let go.
        m_kBuzhen.ModifWarItemPos(m_nIndexOfTroop, m_kPosRelative);  
    }

    //点击兵种按钮
    public void OnDragBtnClick(GameObject kGo)
    {
        _active();
    }

    /// <summary>
    /// Activates this item, then builds its description: the name in an NGUI color tag followed by
    /// the attribute text. It broadcasts that with this index through MN_SelectWarItem, which other
    /// instances use to collapse. Four zero attribute levels stand in when the player does not own
    /// the equipment. It returns before broadcasting when there is no deploy entry or equipment
    /// row.
    /// </summary>
    void _active()
    {
        if (m_eState == State.NORMAL)
        {
            setActive();
        }

        if (m_kDeployData == null)
        {
            return;
        }

        int nIndex = m_kDeployData.EquipmentTypeID;
        CSVEquipment.Item itemData = CSVEquipment.Instance().GetItem(nIndex);
        if (itemData == null)
        {
            return;
        }

        List<int> kListLvls = new List<int>();

        //获取装备
        EquipmentAssetData kTmp = Singleton<SYSBuduiSystem>.Instance().CheckHasEquipment(nIndex);
        if (kTmp == null)
        {
            for (int i = 0; i < 4; i++)
            {
                kListLvls.Add(0);
            }
        }
        else
        {
            kListLvls = kTmp.AttributeLevel;
        }
        
        string strAttDesc = Singleton<SYSBuduiSystem>.Instance().GetEquipmentAttDesc(m_kItem.id, kListLvls);

        string strDesc = "[fedc6f]" + itemData.strName + "[-]" + "\n" + strAttDesc;

        MessageHelper.Broadcast(MessageName.MN_SelectWarItem, m_nIndexOfTroop, strDesc);

        if (m_bChange)
        {
            return;
        }

        m_bChange = true;
    }

    void OnMSGWarItemClick(int nIndex, string desc)
    {
        // A selection of any other index collapses this item, while a broadcast of its own index
        // leaves it as it is.
        if (nIndex != m_nIndexOfTroop)
        {
            //收起
            if (m_eState == State.ACTIVE)
            {
                setNormal();
            }

        }
    }

    void OnMSGBuZhenObjClick(int nIndex, EMiliType eType)
    {
        // Any board object click collapses this item, whatever its index or type.
        setNormal();
    }

    public void SetIconDepth(int iDepth)
    {
        m_kIcon.depth = iDepth;
    }

    public bool IsMoved()
    {
        // True when the current position differs from the saved baseline.
        return m_kOldPosRelative != m_kPosRelative;
    }

    public void SavePostion()
    {
        m_kOldPosRelative = m_kPosRelative;
    }

    public void Reset()
    {
        // Restores the baseline and moves the icon and drag button back to it.
        m_kPosRelative = m_kOldPosRelative;
        SetPosition(m_kPosRelative);
    }
}

/*
 * Drives one of the player's troop markers on the formation grid. It shows the troop's type,
 * quality and tactic arrow, lets the player drag it to a new cell, and records the result locally
 * and in SYSBattleSystem. A click makes the item ACTIVE and broadcasts MN_BuZhenObjClick, so any
 * other active item reverts to NORMAL. While the item is ACTIVE, Update moves the icon to the free
 * visible cell under the drag handle, and LateUpdate clamps the handle and returns it to the icon
 * after release. Init and SavePostion keep a committed position, which IsMoved compares against
 * and Reset restores.
 */
using UnityEngine;
using System.Collections;

public class UIBuzhenWarriorItem : MonoBehaviour {
	/// <summary>
	/// Only an ACTIVE item follows its drag handle and reacts to tactic selections.
	/// </summary>
	public enum State { NORMAL = 0, ACTIVE = 1 };
	
	public State m_eState = State.NORMAL; 
	public GameObject m_kDragBtnObj;
	public GameObject m_kIconBlockObj;
	public UITexture m_kTexArrorw;
	public UITexture m_kMilitypeSprite;
	public UISprite m_kBaseSprite;
	public UILabel m_kName;	
	public GameObject m_kMoveArrow;
	public Matrix4x4 m_kMatCell2UI;
	public Matrix4x4 m_kMatUI2Cell;
	public UIBuzhenMain m_kBuzhenMain;
	public UIBuzhenMain.UIMyWarriors m_kParentScript;
	public GameObject m_kBattlePanel;
	/// <summary>
	/// Grid bounds in cell units; checkVisible treats them as exclusive, and restrictDragBtnMove
	/// keeps the handle half a cell inside them.
	/// </summary>
	public int maxX = 11;
	public int minX = 0;
	public int maxY = 7;
	public int minY = 0;
	
	/// <summary>
	/// Current position as fractions of the grid; m_kOldPosRelative is the last committed one.
	/// </summary>
	private Vector2 m_kPosRelative = Vector2.zero;
	private Vector2 m_kOldPosRelative = Vector2.zero;
	private int m_nZhanfa;
	private int m_nIndexOfTroop;
	private EMiliType m_eMiliType;
	/// <summary>
	/// True while ScaleChange runs, so repeated clicks don't start overlapping tweens.
	/// </summary>
	private bool m_bChange;
	
	// Use this for initialization
	void Start () {
		initEvnet();
		MessageHelper.AddListener<int, EMiliType>(MessageName.MN_BuZhenObjClick, OnMSGBuZhenObjClick);
		MessageHelper.AddListener<int>(MessageName.MN_ZhanfaSelect, OnMSGZhanfaSelect);
		MessageHelper.AddListener<int, string>(MessageName.MN_SelectWarItem, OnMSGWarItemSelect);
		m_bChange = false;
	}
	
	void OnDestroy() {
		// Removes the same three listeners that Start added, so a destroyed item no longer
		// receives broadcasts.
		MessageHelper.RemoveListener<int, EMiliType>(MessageName.MN_BuZhenObjClick, OnMSGBuZhenObjClick);	
		MessageHelper.RemoveListener<int>(MessageName.MN_ZhanfaSelect, OnMSGZhanfaSelect);
		MessageHelper.RemoveListener<int, string>(MessageName.MN_SelectWarItem, OnMSGWarItemSelect);
		m_kParentScript = null;
	}
	
  private void initEvnet() {
		UIEventListener.Get(m_kDragBtnObj).onClick += OnDragBtnClick;
	}
	
	// Update is called once per frame
	void Update () {
		// Draw depth is re-read from the battle system every frame, active or not.
		int depth = Singleton<SYSBattleSystem>.Instance().GetTroopsDepth(m_nIndexOfTroop);
		m_kMilitypeSprite.depth = depth;
		
		if (m_eState == State.ACTIVE) {
			checkMove();
			m_kBuzhenMain.SetFloorType((int)UIBuzhenMain.FLOOR_TYPE.ACTIVE, this.gameObject);
		}
	}
	
	void LateUpdate() {
		if (m_eState == State.ACTIVE) {
			// Clamp first, then snap: the handle stays inside the grid while held and is placed on
			// the icon after release.
			restrictDragBtnMove();
		  moveDragBtn2Icon();
		}
	}
	
	public void Init(int nIndex) {
		m_nIndexOfTroop = nIndex;
		// Seeds the committed position from stored troop data; Init must precede RefreshUI, whose
		// positioning uses the matrices built here.
		sanguoprotocol.SCDataTroops.OneTroop kOneTroop = PlayerData
		.Instance()
		.GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[m_nIndexOfTroop];
		m_kOldPosRelative.x = kOneTroop.fx;
		m_kOldPosRelative.y = kOneTroop.fy;
		calcTrans();
	}
	
	public void RefreshUI() {
		// An empty slot hides the item and reports the origin to the battle system.
		if (!SYSBuduiSystem.HasValidWarriorInPosition(m_nIndexOfTroop)) {
			this.gameObject.SetActive(false);
			Singleton<SYSBattleSystem>.Instance().SetTroopsPos(m_nIndexOfTroop, Vector3.zero);
			return;	
		}
		
		// Set before the steps below, because the sprite, the tactic clamp and later tactic
		// mapping all branch on it.
		m_eMiliType = SYSBuduiSystem.GetTroopMilitype(m_nIndexOfTroop);
		
		this.gameObject.SetActive(true);
		setMilitypeSprite();
		setPosition();
		
		sanguoprotocol.SCDataTroops.OneTroop kOneTroop = PlayerData
		.Instance()
		.GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[m_nIndexOfTroop];
			
		m_nZhanfa = _clapZhanfa(kOneTroop.zhanfa);
		setZhanfaArrow(m_nZhanfa);
		setName();
		setBaseSprite();
	}
	
	private void setName() {
		m_kName.text = SYSBuduiSystem.GetTroopName_UTF_8(m_nIndexOfTroop);
	}
	
	public Vector2 GetRelativePos() {
		return m_kPosRelative;
	}
	
  private void setBtnText(GameObject kBtn, string strText) {
		UILabel kLabel = kBtn.GetComponentInChildren<UILabel>();
		if (kLabel != null) {
			kLabel.text = strText;
		}
	}
	
	private void setMilitypeSprite() {
		int nMiliIndex = (int)m_eMiliType;
		// The tech entry is indexed by the type's integer value, and its level is appended to a
		// red icon path, so MT_QiBing at level 2 loads "UI/BuZhen/qi_red_02".
		int iMiliLevel = PlayerData
		.Instance()
		.GetDataObject<sanguoprotocol.SCDataSoldiresTech>(DataTypeIndex.DTI_Tech).soldires[nMiliIndex].level;
		
		string iconName = string.Empty;
		switch(m_eMiliType) {
			case EMiliType.MT_QiangBing:
				iconName = "UI/BuZhen/qiang_red_0";
				break;
			case EMiliType.MT_GongBing:
				iconName = "UI/BuZhen/gong_red_0";
				break;
			case EMiliType.MT_QiBing:
				iconName = "UI/BuZhen/qi_red_0";
				break;
			default:
				iconName = "UI/BuZhen/qiang_red_0";
				break;
		}
		iconName += iMiliLevel.ToString();
		RenderUtility.LoadUITexture(m_kMilitypeSprite, iconName, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
	}
	
	private void setBaseSprite() {
		int nQuality = SYSBuduiSystem.GetChiefCardQuality(m_nIndexOfTroop);
	  string iconName = "di" + nQuality.ToString();
		m_kBaseSprite.spriteName = iconName;
	}
	
  private IEnumerator ScaleChange() {
		// Grows the icon to 1.05 x 1.2 of its scale and raises y by 1.2 over 0.15 s, waits 0.2 s,
		// tweens back to the captured values, then clears m_bChange. A second run started
		// mid-tween would capture the enlarged scale as OldScale and leave the icon enlarged,
		// which _active's m_bChange check prevents.
		Vector3 OldScale = m_kMilitypeSprite.gameObject.transform.localScale;
		Vector3 OldPos = m_kMilitypeSprite.gameObject.transform.localPosition;
		Vector3 ScaleVec = new Vector3(1.05f, 1.2f, 1.0f);
		Vector3 PosVec = new Vector3(OldPos.x, OldPos.y * 1.2f, OldPos.z);
		
		TweenScale.Begin(m_kMilitypeSprite.gameObject, 0.15f, Vector3.Scale(OldScale,ScaleVec)).method = UITweener.Method.EaseInOut;
		TweenPosition.Begin(m_kMilitypeSprite.gameObject, 0.15f, PosVec).method = UITweener.Method.EaseInOut;
		
		yield return new WaitForSeconds(0.2f);
		ScaleVec = new Vector3(1.0f, 1.0f, 1.0f);
		
		TweenScale.Begin(m_kMilitypeSprite.gameObject, 0.15f, OldScale).method = UITweener.Method.EaseInOut;
		TweenPosition.Begin(m_kMilitypeSprite.gameObject, 0.15f, OldPos).method = UITweener.Method.EaseInOut;
		
		yield return new WaitForSeconds(0.2f);
		m_bChange = false;
	}
	
  private void setActive() {
		m_eState = State.ACTIVE;
		showMoveArrow(true);
	}
	
	private void setNormal() {
		m_eState = State.NORMAL;
		showMoveArrow(false);
	}
	
  private Vector2 calcRelativePos(Vector2 kPosCell) {
		Vector2 vRelativePos = Vector2.zero;
		// Converts cell coordinates to fractions of the grid; TransRalativePosToUI multiplies them
		// back by the same counts.
		vRelativePos.x = kPosCell.x / UIBuzhenMain.ms_nCellCol;
		vRelativePos.y = kPosCell.y / UIBuzhenMain.ms_nCellRow;
		return vRelativePos;
	}
	
	private void checkMove() {
		Vector3 posMoveDrag = m_kDragBtnObj.transform.localPosition;
		// The handle's UI position is mapped back to cells and snapped to a cell center before any
		// check.
		Vector3 posMoveDragCell = m_kMatUI2Cell.MultiplyPoint(posMoveDrag);
		clapToCellCenter(ref posMoveDragCell);
		
		Vector2 relativePos = calcRelativePos((Vector2)posMoveDragCell);
		// When the cell is outside the grid, or the battle system reports it as occupied, nothing
		// changes and the icon stays on its last accepted cell.
		if (!checkVisible(posMoveDragCell)) {
			return;	
		}
		
		bool bHaveTroop = Singleton<SYSBattleSystem>.Instance()
			.IsHaveTroopsPos(posMoveDragCell);
		if (bHaveTroop) {
			return;		
		}
		
		//设置位置
		m_kPosRelative = relativePos;
		//设置成员
		Vector3 posIconUI = m_kMatCell2UI.MultiplyPoint(posMoveDragCell);
		posIconUI.z = -3f;
		m_kIconBlockObj.transform.localPosition = posIconUI;
		
		// The battle system receives cell coordinates, not fractions.
		Singleton<SYSBattleSystem>.Instance().SetTroopsPos(m_nIndexOfTroop, posMoveDragCell);
		
		
		int depth = Singleton<SYSBattleSystem>.Instance().GetTroopsDepth(m_nIndexOfTroop);
		m_kMilitypeSprite.depth = depth;
	}
	
  private void clapToCellCenter(ref Vector3 kPosCell) {
		// Snaps to the cell center, keeping the sign: 3.7 becomes 3.5, -1.2 becomes -1.5, and 0
		// becomes 0.5 because Mathf.Sign(0) is 1.
		kPosCell.x = (Mathf.Floor(Mathf.Abs(kPosCell.x)) + 0.5f) * Mathf.Sign(kPosCell.x);
		kPosCell.y = (Mathf.Floor(Mathf.Abs(kPosCell.y)) + 0.5f) * Mathf.Sign(kPosCell.y);
	}
	
	private void showMoveArrow(bool bShow) {
		m_kMoveArrow.SetActive(bShow);
	}
	
	private void moveDragBtn2Icon() {
		bool bNothing = false;
		// With no touches on a touch device, or with the left mouse button up otherwise, the
		// handle jumps back onto the icon, so a drag ends on the last accepted cell.
		if(SanguoDef.canTouch())
		{
			if(Input.touchCount == 0)
				bNothing = true;
		}
		else
		{
			if (!Input.GetMouseButton(0))
				bNothing = true;
		}
		if (bNothing)
		{				
			m_kDragBtnObj.transform.localPosition = m_kIconBlockObj.transform.localPosition;
		}
	}
	
	private void saveZhanfa(int nIndex) {
		int zhanfa_123 = m_nZhanfa;
		PlayerData.Instance().SaveZhanfa(nIndex, zhanfa_123);
	}
	
	private void setZhanfaArrow(int nZhanfa) {
		string iconname;
		// Values 0, 2 and 4 show the normal arrow; 1, 3, 5 and any unknown value show the front
		// arrow; 6 shows left and 7 shows right.
		switch(nZhanfa) {
		case 0:
		case 2:
		case 4:
			iconname = "UI/BuZhen/Arrow_Normal";
			break;
		case 1:
		case 3:
		case 5:
			iconname = "UI/BuZhen/Arrow_Front";//default跟1是一个
			break;
		case 6:
			iconname = "UI/BuZhen/Arrow_Left";
			break;
		case 7:
			iconname = "UI/BuZhen/Arrow_Right";
			break;
		default:
			iconname = "UI/BuZhen/Arrow_Front";
			break;
		}
		
		RenderUtility.LoadUITexture(m_kTexArrorw, iconname, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
		m_kTexArrorw.MakePixelPerfect();
	}
	
  private void setPosition() {
		sanguoprotocol.SCDataTroops.OneTroop kOneTroop = PlayerData
		.Instance()
		.GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[m_nIndexOfTroop];
		// The stored fractions are mapped to UI without snapping, then mapped back and snapped, so
		// m_kPosRelative ends up as a cell center's fractions; IsMoved compares that with the
		// unsnapped values Init stored.
		m_kPosRelative.x = kOneTroop.fx;
		m_kPosRelative.y = kOneTroop.fy;
		//相对位置
		Vector3 posUI = TransRalativePosToUI(kOneTroop.fx, kOneTroop.fy, m_kIconBlockObj.transform.localPosition.z);
		posUI.z = -3f;
		m_kIconBlockObj.transform.localPosition = posUI;
		m_kDragBtnObj.transform.localPosition = posUI;
		
		Vector3 posCell = m_kMatUI2Cell.MultiplyPoint(posUI);
		clapToCellCenter(ref posCell);
		m_kPosRelative = calcRelativePos((Vector2)posCell);
		
		Singleton<SYSBattleSystem>.Instance().SetTroopsPos(m_nIndexOfTroop, posCell);
	}
	
	/// <summary>
	/// Same steps as setPosition but starting from a given relative position; Reset uses it, and it
	/// logs the UI and cell positions.
	/// </summary>
	private void SetPosition(Vector2 pos) {
		//相对位置
		Vector3 posUI = TransRalativePosToUI(pos.x, pos.y, m_kIconBlockObj.transform.localPosition.z);
		posUI.z = -3f;
		m_kIconBlockObj.transform.localPosition = posUI;
		m_kDragBtnObj.transform.localPosition = posUI;
		
		Debug.Log("index: " + m_nIndexOfTroop + " pos: " + posUI.ToString());
		
		Vector3 posCell = m_kMatUI2Cell.MultiplyPoint(posUI);
		clapToCellCenter(ref posCell);
		m_kPosRelative = calcRelativePos((Vector2)posCell);
		
		Debug.Log("index: " + m_nIndexOfTroop + "Cell pos: " + posCell.ToString());
		
		Singleton<SYSBattleSystem>.Instance().SetTroopsPos(m_nIndexOfTroop, posCell);
	}
	

	
	/// <summary>
	/// Unlike the opponent item's version this does not snap, so callers snap after mapping back
	/// through m_kMatUI2Cell.
	/// </summary>
	private Vector3 TransRalativePosToUI(float fx, float fy, float zUI) {
		Vector3 posCell = new Vector3(fx * UIBuzhenMain.ms_nCellCol,
																	fy * UIBuzhenMain.ms_nCellRow,
																	0.0f);	
		
		posCell = m_kMatCell2UI.MultiplyPoint(posCell);
		return posCell;
	}
	
  private void calcTrans() {
		Vector3 uiRoot = new Vector3(-840.0f, -186.5f, 0.0f);
		Quaternion rotArrow = Quaternion.AngleAxis(-33.51f, Vector3.forward);
		Quaternion rotUI = Quaternion.AngleAxis(180.0f, Vector3.right);	
		Quaternion rot = rotArrow * rotUI;
		Vector3 vScale = new Vector3(UIBuzhenMain.ms_fCellWidth, UIBuzhenMain.ms_fCellWidth, 1.0f);
		
		Matrix4x4 matTrans = Matrix4x4.TRS(uiRoot, rot, vScale);
		// Same construction as the opponent item but with a different translation; the shear gives
		// x' = x + tan * y in cell space.
		Matrix4x4 matSkew = Matrix4x4.identity;
		//声明位移矩阵
		matSkew.m01 = Mathf.Tan(-0.40142572f);
		//坐标转换矩阵 = 缩放/旋转 X 位移/错切
		m_kMatCell2UI = matTrans * matSkew;
		//坐标逆转换矩阵
		m_kMatUI2Cell = m_kMatCell2UI.inverse;
	}
	
	private void restrictDragBtnMove() {
		Vector3 posBtn = m_kDragBtnObj.transform.localPosition;
		// Clamping happens in cell space, so with the default bounds the handle stays within x
		// 0.5–10.5 and y 0.5–6.5 before being mapped back to UI.
		Vector3 posCellBtn = m_kMatUI2Cell.MultiplyPoint(posBtn);
		float HALFOFCELL_X = UIBuzhenMain.ms_nCellCol - 0.5f;
		float HALFOFCELL_Y = UIBuzhenMain.ms_nCellRow - 0.5f;
		
		posCellBtn.x = Mathf.Max(minX + 0.5f, posCellBtn.x);
		posCellBtn.x = Mathf.Min(posCellBtn.x, maxX - 0.5f);
		posCellBtn.y = Mathf.Max(minY + 0.5f, posCellBtn.y);
		posCellBtn.y = Mathf.Min(posCellBtn.y, maxY - 0.5f);
		
		posBtn = m_kMatCell2UI.MultiplyPoint(posCellBtn);
		m_kDragBtnObj.transform.localPosition = posBtn;
	}
	
  private bool checkVisible(Vector3 pos) {
	    return pos.x < maxX && pos.x > minX && pos.y < maxY && pos.y > minY;
	}
	
	private void OnDragStart() {
		_active();
	}
	
	private void OnDragEnd() {
		
	}
	
	private void OnDragBtnClick(GameObject kGo) {
		_active();
	}
	
	private void _active() {
		// Floor highlighting and the state change happen only on the first activation; the
		// broadcast and the bounce run on every click.
		if (m_eState == State.NORMAL) {
			m_kBuzhenMain.SetFloorType((int)UIBuzhenMain.FLOOR_TYPE.ACTIVE, this.gameObject);
			setActive();
		}
		
		MessageHelper.Broadcast<int, EMiliType>(MessageName.MN_BuZhenObjClick, m_nIndexOfTroop, m_eMiliType);
		if (m_bChange) {
			return;
		}
		m_bChange = true;
		StartCoroutine(ScaleChange());
	}
	
	private void OnMSGBuZhenObjClick(int nIndex, EMiliType eType) {
		// Only another troop's click deactivates this item; its own broadcast carries its own
		// index and is ignored.
		if (nIndex != m_nIndexOfTroop && m_eState == State.ACTIVE) { 
			m_kBuzhenMain.SetFloorType((int)UIBuzhenMain.FLOOR_TYPE.CELL, this.gameObject);
			setNormal();
		}
	}
	
	private void OnMSGZhanfaSelect(int nIndex) {
		// Only the active item applies the tactic, refreshes its arrow and saves it through
		// PlayerData.
		if (m_eState == State.ACTIVE) { 
			m_nZhanfa = _getZhanfaFromIndex(nIndex);
			setZhanfaArrow(m_nZhanfa);	
			saveZhanfa(m_nIndexOfTroop);
		}
	}
	
	private void OnMSGWarItemSelect(int nid, string desc) {
		// Any war item selection deactivates this item but leaves the floor type unchanged.
		setNormal();
	}
	
	private int _getZhanfaFromIndex(int nIndex) {
		// Maps a per-type selection index to a global tactic number: MT_QiangBing keeps it,
		// MT_GongBing adds 2, and other types add 4, so MT_QiBing index 2 gives 6, the left arrow.
		if (m_eMiliType == EMiliType.MT_QiangBing) {
			return nIndex;
		} else if (m_eMiliType == EMiliType.MT_GongBing) {
			return nIndex + 2;
		}
		return nIndex + 4;//EMiliType.MT_QiBing  
	}
	
	public void SetIconDepth(int iDepth) {
		m_kMilitypeSprite.depth = iDepth;	
	}
	//必须保证m_eMiliType正确
	private int _clapZhanfa(int nZhanfa) {
		int clappedZhanfa;
		
		// Keeps a stored tactic within its type's range (MT_QiangBing 0–1, MT_GongBing 2–3, others
		// 4–7), so MT_GongBing with 7 gives 3.
		if (m_eMiliType == EMiliType.MT_QiangBing) {
			clappedZhanfa = Mathf.Clamp(nZhanfa, 0, 1);			
		} else if (m_eMiliType == EMiliType.MT_GongBing) {
			clappedZhanfa = Mathf.Clamp(nZhanfa, 2, 3);
		} else {
			clappedZhanfa = Mathf.Clamp(nZhanfa, 4, 7);
		}
		return clappedZhanfa;
	}
	
	public bool IsMoved () {
		// An empty slot never counts as moved.
		if (!SYSBuduiSystem.HasValidWarriorInPosition(m_nIndexOfTroop))	{
			return false;	
		} else {
			return m_kOldPosRelative != m_kPosRelative;
		}
	}
	
	public void SavePostion () {
		// Commits the current position, so IsMoved returns false until the next accepted drag.
		m_kOldPosRelative = m_kPosRelative;
	}
	
	public void Reset () {
		m_kPosRelative = m_kOldPosRelative;
		SetPosition(m_kPosRelative);	
	}
	
	public Vector2 GetPos() {
		Vector2 v;
		Vector3 p = m_kIconBlockObj.transform.localPosition;
		v = new Vector2 (p.x, m_kIconBlockObj.transform.localPosition.y);
		return v;
	}
}

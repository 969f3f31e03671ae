/*
 * Places one enemy troop marker on the formation grid for a PVE level. Init stores the troop slot
 * and builds the cell-to-UI matrix. ShowPVE then fills in the name, type icon and quality base
 * from that slot's warrior row. It positions the marker from the level's strategy row by
 * converting the world position to a battlefield fraction, then to grid cells, then to UI
 * coordinates.
 */
using UnityEngine;

public class UIBuzhenOpponentItem : MonoBehaviour {
		public GameObject m_kPVPRoot;
		public UISprite m_kArrorSprite;	
		public UITexture m_kMilitypeSprite;
		public UISprite m_kBaseSprite;
		public UILabel m_kName;	
		/// <summary>
		/// Slot 0–4; selects both the warrior column of the level row and the position pair of the
		/// strategy row.
		/// </summary>
		private int m_nIndexOfTroop;
		public Matrix4x4 m_kMatCell2UI;
		public Matrix4x4 m_kMatUI2Cell;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Must run before ShowPVE, which reads the slot and m_kMatCell2UI set here.
	/// </summary>
	public void Init(int nIndex) {
		m_nIndexOfTroop = nIndex;
		calcTrans();
	}
	
	public void ShowPVE(int nLevel) {
		CSVLevel.Item kItem = CSVLevel.Instance().GetItem(nLevel);
		// A missing level row returns without touching visibility, unlike a missing warrior row
		// below.
		if (kItem == null) {
			return;	
		}
		int nWarIndex = 0;
		// Slots outside 0–4 keep warrior id 0.
		switch(m_nIndexOfTroop) {
		case 0:
			nWarIndex = kItem.nWarrior0;
			break;
		case 1:
			nWarIndex = kItem.nWarrior1;
			break;
		case 2:
			nWarIndex = kItem.nWarrior2;
			break;
		case 3:
			nWarIndex = kItem.nWarrior3;
			break;
		case 4:
			nWarIndex = kItem.nWarrior4;
			break;
		}
		
		CSVLevelWarriors.Item kWarItem = CSVLevelWarriors.Instance().GetItem(nWarIndex);
		if (kWarItem == null) {
			// An empty slot hides the marker and skips positioning.
			this.gameObject.SetActive(false);
			return;	
		}
		this.gameObject.SetActive(true);
		m_kName.text = kWarItem.strName;
		
		setMilitypeSprite(kWarItem.nType, kWarItem.nLevel);
		string iconName = "di" + kWarItem.nQuality.ToString();
		m_kBaseSprite.spriteName = iconName;
		
		setPosition(nLevel, m_nIndexOfTroop);
	}
	
	private void setMilitypeSprite(int nMiliType, int iLevel) {
		string iconName = string.Empty;
		switch(nMiliType) {
			case (int)EMiliType.MT_QiangBing:
				iconName = "UI/BuZhen/qiang_blue_0";
				break;
			case (int)EMiliType.MT_GongBing:
				iconName = "UI/BuZhen/gong_blue_0";
				break;
			case (int)EMiliType.MT_QiBing:
				iconName = "UI/BuZhen/qi_blue_0";
				break;
			default:
				iconName = "UI/BuZhen/qiang_blue_0";
				break;
		}
		
		// The level is appended to the path, so MT_GongBing at level 3 loads
		// "UI/BuZhen/gong_blue_03"; unknown types fall back to the qiang path.
		iconName += iLevel.ToString();
		RenderUtility.LoadUITexture(m_kMilitypeSprite, iconName, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
	}
	
	private void setPosition(int nLevel, int nTroop) {
		//相对位置/
		Vector3 posUI = TransOpponentWorldPosToUI(nLevel, nTroop);
		
		this.transform.localPosition = posUI;
	}
	
	private void clapToCellCenter(ref Vector3 kPosCell) {
		// Snaps to an integer grid point with x = floor(|x - 0.1|) * sign(x) + 1 and y the same
		// but + 2; x = 3.4 gives floor(3.3) + 1 = 4, y = 3.4 gives 3 + 2 = 5.
		kPosCell.x = Mathf.Floor( Mathf.Abs(kPosCell.x - 0.1f) ) * Mathf.Sign(kPosCell.x) + 1.0f;
		kPosCell.y = Mathf.Floor( Mathf.Abs(kPosCell.y - 0.1f) ) * Mathf.Sign(kPosCell.y) + 2.0f;
	}
	
	private Vector3 TransRalativePosToUI(float fx, float fy, float zUI) {
		// Scales the fractions up to grid cells and snaps them before mapping, so every opponent
		// lands on a grid point.
		Vector3 posCell = new Vector3(fx * UIBuzhenMain.ms_nCellCol,
																	fy * UIBuzhenMain.ms_nCellRow,
																	0.0f);	
		
		clapToCellCenter(ref posCell);
		posCell = m_kMatCell2UI.MultiplyPoint(posCell);
		return posCell;
	}
	
	private Vector3 TransOpponentWorldPosToUI(int nLevel, int nTroop) {
		CSVBattlefield.Item kFieldItem = CSVBattlefield.Instance().GetItem(0);
		float fWidth = kFieldItem.fWidth;
		float fHeight = kFieldItem.fHeight;
		
		Vector3 kLeftTopPos = new Vector3(-kFieldItem.fBuzhenLeftTopX + fHeight, 0, kFieldItem.fBuzhenLeftTopY);
		
		Vector3 posWorldOpp = getOpponentWorldPos(nLevel, nTroop);
		
		// World axes are swapped: the z distance from the top-left over fWidth gives the grid x
		// fraction, and the x distance over fHeight gives the y fraction; top-left z 10, troop z 4
		// and width 12 give 0.5.
		float fx_f32RelativePosOpp = (kLeftTopPos.z - posWorldOpp.z) / fWidth;
		float fy_f32RelativePosOpp = (kLeftTopPos.x - posWorldOpp.x) / fHeight;
		Vector3 posUIOpp = TransRalativePosToUI(fx_f32RelativePosOpp, fy_f32RelativePosOpp, this.transform.localPosition.z);
		return posUIOpp;
	}
	
	private Vector3 getOpponentWorldPos(int nLevel, int nTroop) {
		CSVLevel.Item kItem = CSVLevel.Instance().GetItem(nLevel);
		if (kItem == null) {
			return Vector3.zero;	
		}

		CSVStrategy.Item kItemStrage = CSVStrategy.Instance().GetItem(kItem.nStrategy);
		if (kItemStrage == null) {
			return Vector3.zero;	
		}

		// A missing level or strategy row, or a slot outside 0–4, yields the world origin; y is
		// never set.
		Vector3 posWorldOpp = Vector3.zero;
		switch(nTroop) {
		case 0:
			posWorldOpp.x = kItemStrage.fx0;
			posWorldOpp.z = kItemStrage.fz0;
			break;
		case 1:
			posWorldOpp.x = kItemStrage.fx1;
			posWorldOpp.z = kItemStrage.fz1;
			break;
		case 2:
			posWorldOpp.x = kItemStrage.fx2;
			posWorldOpp.z = kItemStrage.fz2;
			break;
		case 3:
			posWorldOpp.x = kItemStrage.fx3;
			posWorldOpp.z = kItemStrage.fz3;
			break;
		case 4:
			posWorldOpp.x = kItemStrage.fx4;
			posWorldOpp.z = kItemStrage.fz4;
			break;
		}
		return posWorldOpp;
	}
	
  private void calcTrans() {
		Vector3 uiRoot = new Vector3(210.0f, 547.0f, 0.0f);
		Quaternion rotArrow = Quaternion.AngleAxis(-33.51f, Vector3.forward);
		Quaternion rotUI = Quaternion.AngleAxis(180.0f, Vector3.right);	
		Quaternion rot = rotArrow * rotUI;
		Vector3 vScale = new Vector3(UIBuzhenMain.ms_fCellWidth, UIBuzhenMain.ms_fCellWidth, 1.0f);
		
		Matrix4x4 matTrans = Matrix4x4.TRS(uiRoot, rot, vScale);
		// m01 = tan(angle) gives x' = x + tan * y on cell points before the scale, rotation and
		// translation, because the shear is the right-hand factor; m_kMatUI2Cell is the inverse
		// for mapping UI back to cells.
		Matrix4x4 matSkew = Matrix4x4.identity;
		//声明位移矩阵
		matSkew.m01 = Mathf.Tan(-0.40142572f);
		//坐标转换矩阵 = 缩放/旋转 X 位移/错切
		m_kMatCell2UI = matTrans * matSkew;
		//坐标逆转换矩阵
		m_kMatUI2Cell = m_kMatCell2UI.inverse;
	}	
}

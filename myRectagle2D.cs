/*
 * Models a rectangle on the XZ plane and tests two of them for overlap with the separating axis
 * method. The constructor builds corners around the origin and offsets them by the center, and
 * SetPosAndDir later rotates and moves them. Every change of corners refreshes the four edges,
 * whose perpendiculars serve as the test axes. GetEdgeArray and GetPointArrayGlobal return the
 * internal arrays themselves, so callers see later updates.
 */
using UnityEngine;

public class myRectagle2D
{
	static int ms_nPoints = 4;
	
	public class myEdge
	{
		Vector3 		m_kPt0;
		Vector3			m_kPt1;
		public myEdge(Vector3 kPt0, Vector3 kPt1)
		{
			m_kPt0 = kPt0;
			m_kPt1 = kPt1;
		}
		public void SetPoint(Vector3 kPt0, Vector3 kPt1)
		{
			m_kPt0 = kPt0;
			m_kPt1 = kPt1;
		}
		public Vector3 GetPt0()
		{
		  	return m_kPt0;
		}
		public Vector3 GetPt1()
		{
		  	return m_kPt1;
		}
		public Vector3 Perp()
		{
		  	Vector3 v = (m_kPt1 - m_kPt0).normalized;

			// Rotates the edge direction 90° about Y. Example: (0, 0, −1) becomes (−1, 0, 0).
			v.Set(v.z, 0, -v.x);
			return v;
		}
	}

	
	Vector3			m_kCenter;
	Color 			m_kClrDebug = Color.blue;

	Vector3[]		m_arrPointsLocal = new Vector3[ms_nPoints];
	Vector3[]		m_arrPointsGlobal = new Vector3[ms_nPoints];
	myEdge[] 		m_arrEdge = new myEdge[ms_nPoints];
	public myRectagle2D(float fWidth, float fHeight, Vector3 kCenter)
	{
		m_kCenter = kCenter;
	  	m_kCenter.y = 0;

		for(int i = 0; i < ms_nPoints; i ++)
		{
			m_arrPointsLocal[i] = Vector3.zero;
			m_arrPointsGlobal[i] = Vector3.zero;
		  	m_arrEdge[i] = new myEdge(Vector3.zero, Vector3.zero);
		}

		// Corners run counter-clockwise seen from above. Example: width 2 and height 4 give (−1,
		// 0, 2), (−1, 0, −2), (1, 0, −2), (1, 0, 2).
		m_arrPointsLocal[0].Set(-fWidth * 0.5f, 0.0f, fHeight * 0.5f);
		m_arrPointsLocal[1].Set(m_arrPointsLocal[0].x, 0.0f, -fHeight * 0.5f);
		m_arrPointsLocal[2].Set(fWidth * 0.5f, 0.0f, m_arrPointsLocal[1].z);
		m_arrPointsLocal[3].Set(m_arrPointsLocal[2].x, 0.0f, m_arrPointsLocal[0].z);

		// Global corners equal local ones offset by the center until SetPosAndDir transforms them.
		for(int i = 0; i < ms_nPoints; i ++)
			m_arrPointsGlobal[i] = m_arrPointsLocal[i] + m_kCenter;

		UpdateEdgeArray();
	}

	void UpdateEdgeArray()
	{
	  	m_arrEdge[0].SetPoint(m_arrPointsGlobal[0], m_arrPointsGlobal[1]);
	  	m_arrEdge[1].SetPoint(m_arrPointsGlobal[1], m_arrPointsGlobal[2]);
	  	m_arrEdge[2].SetPoint(m_arrPointsGlobal[2], m_arrPointsGlobal[3]);
	  	m_arrEdge[3].SetPoint(m_arrPointsGlobal[3], m_arrPointsGlobal[0]);
	}

	public void SetPosAndDir(Vector3 kPos, Vector3 kDir)
	{
	  	m_kCenter = kPos;

		//convert all the points of local to world space
		Matrix4x4 mat;
		mat = new Matrix4x4();

		Quaternion q;
		q = new Quaternion();
		// The local +Z axis is turned onto kDir, so fHeight lies along the facing direction.
		q.SetFromToRotation(Vector3.forward, kDir);

		mat.SetTRS(kPos, q, Vector3.one);

		for(int i = 0; i < ms_nPoints; i ++)
		{
			m_arrPointsGlobal[i] = mat.MultiplyPoint(m_arrPointsLocal[i]);
		}

		UpdateEdgeArray();

	}

	public myEdge[] GetEdgeArray()
	{
		return m_arrEdge;
	}

	public Vector3[] GetPointArrayGlobal()
	{
		return m_arrPointsGlobal;
	}

	/// <summary>
	/// Projects both corner sets onto every edge perpendicular of each rectangle. A gap on any axis
	/// proves the rectangles don't overlap.
	/// </summary>
	public bool TestInterSection(myRectagle2D kOtherRect)
	{
	  	myEdge[] arrEdge0 = m_arrEdge;
	  	myEdge[] arrEdge1 = kOtherRect.GetEdgeArray();

	  	for(int i = 0; i < arrEdge0.Length; i ++)
	  	{
	  		float fMin0, fMax0, fMin1, fMax1;

	  		Vector3 v = arrEdge0[i].Perp();
	  		ComputeInterval(m_arrPointsGlobal, v, out fMin0, out fMax0);
	  		ComputeInterval(kOtherRect.GetPointArrayGlobal(), v, out fMin1, out fMax1);

			// The comparisons are strict, so intervals that only touch count as intersecting.
			if(fMax1 < fMin0 || fMax0 < fMin1) return false;
	  	}

	  	for(int i = 0; i < arrEdge1.Length; i ++)
	  	{
	  		float fMin0, fMax0, fMin1, fMax1;

	  		Vector3 v = arrEdge1[i].Perp();
	  		ComputeInterval(m_arrPointsGlobal, v, out fMin0, out fMax0);
	  		ComputeInterval(kOtherRect.GetPointArrayGlobal(), v, out fMin1, out fMax1);

			if(fMax1 < fMin0 || fMax0 < fMin1) return false;
	  	}

		return true;
	}

	void ComputeInterval(Vector3[] arrPoint, Vector3 kNormal, out float fMin, out float fMax)
	{
	  	// Seeding min and max with the first projection is what lets later points update only one
	  	// of them.
	  	fMin = fMax = Vector3.Dot(kNormal, arrPoint[0]);
		for(int i = 1; i < arrPoint.Length; i ++)
		{
		  	float fD = Vector3.Dot(kNormal, arrPoint[i]);
		  	if(fD < fMin) fMin = fD;
		  	else if(fD > fMax) fMax = fD;
		}
	}	

	public void SetDebugColor(Color kClr)
	{
	 	m_kClrDebug = kClr;   
	}

	public void DrawDebugRectangle()
	{
		for(int i = 0; i < ms_nPoints; i ++)
		{
		  	// Debug.DrawLine lasts one frame, so this must be called every frame for the outline
		  	// to stay visible.
		  	Debug.DrawLine(m_arrEdge[i].GetPt0(), m_arrEdge[i].GetPt1(), m_kClrDebug);
		}
	}
}

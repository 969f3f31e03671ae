/*
 * Lays out a pool of sprites as one centered horizontal row, one sprite per given sprite name, and
 * sets color, alpha and depth on the whole pool at once. Show hides every pooled sprite and then
 * activates and positions only the first N. Update writes the public field a into every sprite's
 * color alpha on each frame, whether or not the sprite is active.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIAtlasTypography : MonoBehaviour
{
	public float a = 1f;
	public float scale = 1f;
	public List<UISprite> m_kSpriteList = new List<UISprite>();

	void Update()
	{
		foreach (UISprite kSprite in m_kSpriteList)
		{
			kSprite.color = new Color(kSprite.color.r, kSprite.color.g, kSprite.color.b, a);
		}
	}

	/// <summary>
	/// Each sprite starts at the sum of the widths before it. The row is then shifted left by half
	/// the total, and sprite j moves a further offset*j to the left. Example: widths 20 and 30 with
	/// offset 0 give starts 0 and 20, a total of 50 and x positions -25 and -5.
	/// </summary>
	public void Show(List<string> kSpriteNameList, float offset = 0)
	{
		_setAllActive(false);
		// The pool is hidden before this check, so a list longer than the pool leaves nothing
		// visible.
		if (kSpriteNameList.Count > m_kSpriteList.Count)
		{
			Debug.LogError("[UIAtlasTypography] sprite out of range");
			return;
		}

		float fWidth = 0;
		List<float> kWidthList = new List<float>();
		
		for (int i = 0; i < kSpriteNameList.Count; ++i)
        {
			m_kSpriteList[i].spriteName = kSpriteNameList[i];
			m_kSpriteList[i].MakePixelPerfect();
			m_kSpriteList[i].gameObject.transform.localScale *= scale;
			// The width is read after scale is applied, so spacing follows the scaled size.
			float sx = m_kSpriteList[i].gameObject.transform.localScale.x;
			kWidthList.Add(fWidth);
			fWidth += sx;
			m_kSpriteList[i].gameObject.SetActive(true);
		}

		float fHalf = fWidth / 2;

		for (int j = 0; j < kWidthList.Count; ++j)
		{
			float fX = -fHalf + kWidthList[j] - offset * j;
			m_kSpriteList[j].transform.localPosition = 
				new Vector3(fX, 0, 0);
		}
	}

	public void SetAlpha(float fAlpha)
	{
		foreach (UISprite kSprite in m_kSpriteList)
		{
			kSprite.alpha = fAlpha;
		}
	}

	public void SetColor(float r, float g, float b)
	{
		foreach (UISprite kSprite in m_kSpriteList)
		{			
			// Both SetColor overloads keep each sprite's current alpha and replace only r, g and
			// b.
			float fA = kSprite.alpha;
			kSprite.color = new Color(r, g, b, fA);
		}
	}

	public void SetColor(Color clr)
	{
		foreach (UISprite kSprite in m_kSpriteList)
		{			
			float fA = kSprite.alpha;
			kSprite.color = new Color(clr.r, clr.g, clr.b, fA);
		}
	}

	public void SetDepth(int nDepth)
	{
		foreach (UISprite kSprite in m_kSpriteList)
		{
			kSprite.depth = nDepth;
		}
	}

	void _setAllActive(bool bActive)
	{
		foreach (UISprite kSprite in m_kSpriteList)
		{
			kSprite.gameObject.SetActive(bActive);
		}
	}
}

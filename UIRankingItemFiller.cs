using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A ranking row of a drag panel: its labels take the row's texts in order, tinted with the row's
/// color; the first three ranks show the top mark.
/// </summary>
public class UIRankingItemFiller : UIDragBaseItem
{
    public class UIData
    {
        public int rank;
        public Color color = Color.white;
        public List<string> labels = new List<string>();
    }

    public UILabel[] m_kLabels;
    public GameObject m_kTopMark;

    protected override void RefreshData()
    {
        UIData kData = Data as UIData;
        if (kData == null)
        {
            return;
        }
        for (int i = 0; i < m_kLabels.Length; i++)
        {
            m_kLabels[i].text = (kData.labels != null && i < kData.labels.Count) ? kData.labels[i] : string.Empty;
            m_kLabels[i].color = kData.color;
        }
        m_kTopMark.SetActive(kData.rank >= 1 && kData.rank <= 3);
    }
}

/*
 * Switches a button between enabled and disabled by turning its Collider on or off and showing or
 * hiding child objects by name. SetBgActive swaps the same children without touching the collider
 * or the stored flag.
 */
using UnityEngine;

public class CP_ButtonControl : MonoBehaviour {
	private bool m_bEnable = false;
	public UILabel m_kLabel = null;
	
	public bool isEnabled
    {
		set
		{
			#region 添加对可选中状态的控制
			// The stored flag only records the last assignment; nothing is applied at start, so
			// the collider and children stay as authored until isEnabled is first set.
			setenable(value);
			#endregion
			m_bEnable = value;
		}
		get
		{
			return m_bEnable;
		}
    }
   
	 #region 增加对可选中状态的处理
    private void setenable(bool bEnable)
    {
		// 增加 没有Collider 的判断
        Collider kcollider = gameObject.GetComponent<Collider>();
        if (kcollider != null)
        {
            kcollider.enabled = bEnable;
        }
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform kTrans = transform.GetChild(i);
            if (kTrans.name.ToLower().Contains("enable"))
            {
                kTrans.gameObject.SetActive(bEnable);
            }
            else if (kTrans.name.ToLower().Contains("disable"))
            {
                kTrans.gameObject.SetActive(!bEnable);
            }
        }
    }

   	// 增加 可选择改变底图
    public void SetBgActive(bool active)
    {
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform kTrans = transform.GetChild(i);
            if (kTrans.name.ToLower().Contains("enable"))
            {
                kTrans.gameObject.SetActive(active);
            }
            else if (kTrans.name.ToLower().Contains("disable"))
            {
                kTrans.gameObject.SetActive(!active);
            }
        }
    }
    #endregion
}

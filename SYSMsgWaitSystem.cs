/*
 * Shows a screen-blocking wait overlay from the baffle UI prefab and hands it open and close
 * delays, so that it clears when a network message, event or matching game event arrives. Every
 * request first asks CanShow and then marks the overlay as shown. Repeated requests within 150
 * frames are dropped.
 */
using UnityEngine;

public class SYSMsgWaitSystem : Singleton<SYSMsgWaitSystem>
{
    // Game events the wait overlay can wait for.
    public enum GAME_EVENT_TYPE
    {
        GET = GameEventDef.GameEventTyp_ResProduceHarvest,
    }

    private const string m_strBafflePrefab = "UI/UI_BAFFLE_Prefab";
    public bool m_bShow;                        //当前是否正在显示中
    /// <summary>
    /// Frame number of the last SetShowFlag call; CanShow measures the 150-frame window from it.
    /// </summary>
    private int m_iFrameCount;

    public void DisableScreenWaitForMsg(int iMsgType, float fOpenDelay = 0.1f, float fCloseDelay = 5.0f)
    {
        if (!CanShow())
        {
            return;
        }

        GameObject prefab = ResourceMgr.LoadUIResources(m_strBafflePrefab);
        prefab.GetComponent<UIBaffle>().DestroyByMsg(iMsgType, fOpenDelay, fCloseDelay);
        SetShowFlag(true);
    }

    public void DisableScreenWaitForEvent(int iEventType, float fOpenDelay, float fCloseDelay)
    {
        if (!CanShow())
        {
            return;
        }

        GameObject prefab = ResourceMgr.LoadUIResources(m_strBafflePrefab);
        prefab.GetComponent<UIBaffle>().DestroyByEvent(iEventType, fOpenDelay, fCloseDelay);
        SetShowFlag(true);
    }


    public void DisableScreenWaitForGameEvent(int iEventType, float fOpenDelay, float fCloseDelay, int nValueIndex, int nValue)
    {
        if (!CanShow())
        {
            return;
        }

        GameObject prefab = ResourceMgr.LoadUIResources(m_strBafflePrefab);
        prefab.GetComponent<UIBaffle>().DestroyByGameEvent(iEventType, fOpenDelay, fCloseDelay, nValueIndex, nValue);
        SetShowFlag(true);
    }


    //设置自己的标识
    public void SetShowFlag(bool bFlag)
    {
        m_bShow = bFlag;
        m_iFrameCount = Time.frameCount;
    }

    public bool CanShow()
    {
        //正在显示并且未超过150帧，跳过此次显示请求
        if (m_bShow && (Time.frameCount - m_iFrameCount < 150)) 
        {
            return false;
        }
        return true;
    }
}

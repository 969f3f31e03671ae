/*
 * Drives the battlefield's camera modes and pause screens through one state field and one
 * countdown. Each Activate call sets the state and a camera mode or prefab screen; skill cast and
 * death also start the timer and broadcast a pause. Update must run every frame: it advances the
 * camera and, once the timer runs out, ends the opening show or hides the pause screens, restores
 * the normal view and broadcasts the unpause. Prefab screens are loaded once, reused, and freed by
 * RelaseResource.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the battlefield's presentations: the opening camera show, the backstage view of the
/// conversations, the normal fighting view, and the pauses for a skill cast, a warrior's death and a
/// duel. While a skill cast or a death is shown the fighting is paused (MN_BattlePause) and resumes
/// when the presentation's time is over; a duel lasts until its screen reports MN_BattlePKFinish.
/// </summary>
public class BattleEffectController
{
    /// <summary>
    /// At 60 frames per second, Update counts this down in about 120 frames before the unpause is
    /// broadcast.
    /// </summary>
    private const float SKILL_CAST_TIME = 2.0f;
    private const float DEATH_TIME = 1.5f;

    private enum State
    {
        IDLE,
        OPENING_SHOW,
        BACKSTAGE,
        NORMAL,
        SKILL_CAST,
        DEATH,
        PK,
    }

    private State m_eState = State.IDLE;
    /// <summary>
    /// Seconds left in the current timed presentation. Zero or below means no timer is running, and
    /// Update then only drives the camera.
    /// </summary>
    private float m_fLeftTime;
    private BfCameraController m_kCamera = new BfCameraController();
    private GameObject m_kSkillCastObj;
    private GameObject m_kDeathObj;
    private GameObject m_kDantiaoObj;

    public void ActivateOpeningShow()
    {
        m_eState = State.OPENING_SHOW;
        // The camera's own duration is used only when a main camera with an animation exists;
        // otherwise a fixed 3.5 seconds ends the opening show.
        m_fLeftTime = (Camera.main != null && Camera.main.animation != null) ? m_kCamera.ActivateOpeningShow() : 3.5f;
    }

    public void ActivateBackstage()
    {
        m_eState = State.BACKSTAGE;
        m_kCamera.ActivateBirdsEyeView();
    }

    public void ActivateNormal()
    {
        m_eState = State.NORMAL;
        m_kCamera.ActivateNormal();
    }

    public void ActivateSkillCast(int nSkillID, int nCasterGID, string strName, Vector3 kPos, string strTexture, List<sanguoprotocol.SCBattleResult.Action.TargetDetail> lsTargets)
    {
        m_kSkillCastObj = showUI(m_kSkillCastObj, "UI/UI_SKILL_CAST_Prefab");
        if (m_kSkillCastObj != null)
            m_kSkillCastObj.GetComponent<UISkillCast>().Show(strTexture, nSkillID, nCasterGID, strName);
        // The pause starts even when the prefab failed to load, so the cast still holds the battle
        // for the full two seconds.
        pauseFor(State.SKILL_CAST, SKILL_CAST_TIME, kPos);
    }

    public void ActivateDeath(int nKillerID, int nGID, string strName, Vector3 kPos, string strTexture)
    {
        m_kDeathObj = showUI(m_kDeathObj, "UI/UI_DEATH_Prefab");
        if (m_kDeathObj != null)
            m_kDeathObj.GetComponent<UIDeath>().Show(strTexture, nKillerID, nGID, strName);
        pauseFor(State.DEATH, DEATH_TIME, kPos);
    }

    public void ActivatePK(int nRedGID, int nBlueGID)
    {
        m_eState = State.PK;
        m_kDantiaoObj = showUI(m_kDantiaoObj, "UI/UI_DANTIAO_Prefab");
        if (m_kDantiaoObj != null)
        {
            m_kDantiaoObj.GetComponent<UIDantiao>().Show(nRedGID, nBlueGID);
        }
        else
        {
            // Without the duel screen nobody drums: the duel ends at once with no hits.
            MessageHelper.Broadcast(MessageName.MN_BattlePKFinish);
        }
    }

    public void DeactivatePK(int nWinGID, PkResult eResult)
    {
        if (m_kDantiaoObj != null)
            m_kDantiaoObj.GetComponent<UIDantiao>().Hide(nWinGID, eResult);
        ActivateNormal();
    }

    public bool IsIdleState()
    {
        // False during the opening show, a skill cast, a death or a duel, the states that run a
        // presentation.
        return m_eState == State.IDLE || m_eState == State.NORMAL || m_eState == State.BACKSTAGE;
    }

    public void Update()
    {
        m_kCamera.Update();
        if (m_fLeftTime <= 0)
            return;
        // Worked case: with 0.01 left and a frame of 0.0167, the value becomes -0.0067. The end
        // branch runs once, and later frames return at the check above.
        m_fLeftTime -= Time.deltaTime;
        if (m_fLeftTime > 0)
            return;

        if (m_eState == State.OPENING_SHOW)
        {
            m_eState = State.IDLE;
            EventCenter.Battlefield.RaiseOpeningShowCompleted();
        }
        else if (m_eState == State.SKILL_CAST || m_eState == State.DEATH)
        {
            // Both screens are hidden whichever one was shown, because a death can replace a
            // running cast and restart the timer while the cast screen is still up.
            if (m_kSkillCastObj != null)
                m_kSkillCastObj.SetActive(false);
            if (m_kDeathObj != null)
                m_kDeathObj.SetActive(false);
            ActivateNormal();
            // The view is restored before the unpause goes out, so the fighting resumes under the
            // normal camera.
            MessageHelper.Broadcast<bool>(MessageName.MN_BattlePause, false);
        }
    }

    public void RelaseResource()
    {
        Object.Destroy(m_kSkillCastObj);
        Object.Destroy(m_kDeathObj);
        Object.Destroy(m_kDantiaoObj);
        m_kSkillCastObj = m_kDeathObj = m_kDantiaoObj = null;
    }

    private GameObject showUI(GameObject kObj, string strPrefab)
    {
        // Loads the prefab only on first use. A failed load returns null and callers skip the Show
        // call.
        if (kObj == null)
            kObj = ResourceMgr.LoadUIResources(strPrefab);
        if (kObj != null)
            kObj.SetActive(true);
        return kObj;
    }

    private void pauseFor(State eState, float fTime, Vector3 kPos)
    {
        m_eState = eState;
        m_fLeftTime = fTime;
        m_kCamera.ActivateFocusOnTarget(kPos);
        MessageHelper.Broadcast<bool>(MessageName.MN_BattlePause, true);
    }
}

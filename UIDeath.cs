/*
 * Plays a death announcement on the caster's side. Show places the root left of centre for red or
 * right for blue, loads the caster's card and a side-specific caption texture, and sets frame
 * textures with a side suffix. It mirrors the card, name and frames to that side and starts
 * particles, sounds and the forward animation. A coroutine then hides the caption after 1.25
 * seconds. A Japanese language setting widens and shifts the card layout before the mirroring.
 */
#region using

using UnityEngine;
using System.Collections;

#endregion

public class UIDeath : MonoBehaviour
{
#region const
    private const int ms_nMaxTextures = 3;
#endregion
#region vars
    [HideInInspector]
    public UITexture[] m_kFrameTexures = new UITexture[ms_nMaxTextures];
    /// <summary>
    /// Base paths for the three frame textures; _setFrameTextures appends a side suffix to each.
    /// </summary>
    private string[] m_kStrTextures = new string[ms_nMaxTextures]
    {
        "UI/SkillCast/J_03",
        "UI/SkillCast/J_04",
        "UI/SkillCast/J_04",
    };
    
    public UITexture    m_kCard;
    public GameObject   m_kNameSmall1;
    public GameObject   m_kNameSmall2;
    public UILabel      m_kWarriorName;
    public GameObject   m_kWenziRoot;
    public GameObject   m_kCardRoot;
    public GameObject   m_kRootObj;

#endregion

    void Start ()
    {
    }

    void Update ()
    {
    }

    public void Show(string strCardTexture, int nSkillID, int nCasterGID, string strCasterName)
    {
        ESide eCasterSide = LogicDllInterface.GetSide(nCasterGID);
        // Red sits left of centre and blue right, each pushed further out by the dock offset.
        if (eCasterSide == ESide.SIDE_Red)
            m_kRootObj.transform.localPosition  = new Vector3(-34, 0, 0) - new Vector3(UIUtility.GetDockOffsetX(), 0, 0);
        else
            m_kRootObj.transform.localPosition  = new Vector3(34, 0, 0) + new Vector3(UIUtility.GetDockOffsetX(), 0, 0);

        m_kWarriorName.text = strCasterName;

        RenderUtility.LoadUITexture(m_kCard, strCardTexture, RenderUtility.MATERIALTYPE.MT_UNLIT_TEXTRUE, "who");

        string      strDisplayType  = getSkillDisplayTexture(nSkillID, nCasterGID);
        Texture2D   tex2d           = ResourceMgr.LoadTexture2D(strDisplayType);
        // The two caption objects appear only if the texture loads; otherwise an error is logged
        // and they keep their previous state.
        if (tex2d != null)
        {
            m_kNameSmall1.renderer.material.mainTexture = tex2d;
            m_kNameSmall2.renderer.material.mainTexture = tex2d;

            m_kNameSmall1.SetActive(true);
            m_kNameSmall2.SetActive(true);
        }
        else Debug.LogError("cant find skillDisplayType texture : " + strDisplayType);

        _setFrameTextures(nCasterGID);
        _playAnim(nCasterGID);
        ResourceMgr.StartParticleEmitters(gameObject);

        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_CARD, "battlefield/skill/UISkillCardAppear", false, 1f, null);
        StartCoroutine(WaitToPlay());

        ///< 播放音效
        Game.Instance().GetBattlefield().GetAudioLogic().PlayDeath(nCasterGID);
    }

    void _setFrameTextures(int nCasterGID)
    {
        // Any side that is not red takes the blue suffix.
        string strColor = (LogicDllInterface.GetSide(nCasterGID) != ESide.SIDE_Red) ? "_blue" : "_red";
        for (int i = 0; i < ms_nMaxTextures; ++i)
        {
            RenderUtility.LoadUITexture(m_kFrameTexures[i], m_kStrTextures[i] + strColor, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT, null);
        }
    }
    void _playAnim(int nCasterGID)
    {
        ESide side  = LogicDllInterface.GetSide(nCasterGID);

        // the wenzi, left or right
        Vector3 posWenzi    = m_kWenziRoot.transform.localPosition;
        if (side == ESide.SIDE_Red)
        {
            posWenzi.x = -46;
        }
        else
        {
            posWenzi.x = 46;
        }
        m_kWenziRoot.transform.localPosition    = posWenzi;

        // In the Japanese layout the card becomes 452 wide with x set to -220; _trans2Side below
        // keeps that for red and flips it to 220 for blue.
        if(Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            m_kCard.transform.localScale = new Vector3(452, m_kCard.transform.localScale.y, m_kCard.transform.localScale.z);
            m_kCard.transform.localPosition = new Vector3(-220, m_kCard.transform.localPosition.y, m_kCard.transform.localPosition.z);
            m_kWarriorName.transform.localPosition = new Vector3(-217, m_kWarriorName.transform.localPosition.y, m_kWarriorName.transform.localPosition.z);

            //背后配合大卡露出来的太多 多露出来一点
            m_kFrameTexures[0].transform.localPosition = new Vector3(-220, m_kFrameTexures[0].transform.localPosition.y, -0.5f);
            m_kFrameTexures[0].transform.localScale = new Vector3(452, m_kFrameTexures[0].transform.localScale.y, m_kFrameTexures[0].transform.localScale.z);
            // Frame 2 at x 0 stays centred after mirroring, because its sign cannot change.
            m_kFrameTexures[2].transform.localPosition = new Vector3(0, m_kFrameTexures[2].transform.localPosition.y, m_kFrameTexures[2].transform.localPosition.z);
        }

        // translate to left or right respectively
        foreach (UITexture kTexture in m_kFrameTexures)
        {
            _trans2Side(kTexture.gameObject, side);
        }
        _trans2Side(m_kCard.gameObject, side);
        _trans2Side(m_kWarriorName.gameObject, side);

        ResourceMgr.ReplayAnimatioinForwards(gameObject, 1f);
    }

    void _trans2Side(GameObject kObj, ESide side)
    {
        Vector3 pos     = kObj.transform.localPosition;
        // Only the sign of x is set, from its absolute value, so repeated calls give the same
        // position.
        if (side == ESide.SIDE_Red)
            pos.x = -Mathf.Abs(pos.x);
        else
            pos.x = Mathf.Abs(pos.x);
        kObj.transform.localPosition    = pos;
    }

    private string getSkillDisplayTexture(int nSkillID, int nCasterGID)
    {
        string strDisplayType = string.Empty;

        string strTexturePath = "UI/SkillText/";

        // The caption texture is chosen by the caster's side.
        if (LogicDllInterface.GetSide(nCasterGID) == ESide.SIDE_Red)
        {
            strDisplayType = "CheTui_Tex";
        }
        else
        {
            strDisplayType = "JiKui_Tex";
        }

        return strTexturePath + strDisplayType;
    }

    IEnumerator WaitToPlay()
    {
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_CARD, "battlefield/skill/death", false, 1f, null);

        // The caption objects stay visible for 1.25 s after the death sound starts.
        yield return new WaitForSeconds(1.25f);

        m_kNameSmall1.SetActive(false);
        m_kNameSmall2.SetActive(false);
    }
}

/*
 * Fills one warrior card from server values: the name, the guild post (coloured for ranks 1 and
 * 2), a two-sprite combat-power level badge, the head texture, a tiredness tint, and an effect
 * shown when the battle system reports warrior state 3. The detail button opens
 * UIPlayerFightDetail with the stored id, name, power and avatar.
 */
using sanguoprotocol;
using UnityEngine;



public class UIGuildWarriorInfo : MonoBehaviour



{



	public UITexture m_kHead;



    public UILabel m_kName;



    public UILabel m_kOfficalRank;



    public UISprite m_kNum;



    public UISprite m_kLevel;



    public GameObject m_kBtnDetail;



    public UITexture m_kTexTired;



    public UIPlayerFightDetail m_kDetailPanel;



    public GameObject m_kGOFX;

    /// <summary>
    /// Each of the six badge sprites covers nine levels, so levels 1 to 54 map onto these entries.
    /// </summary>
    private string[] sprNameindex = new string[]
    {
        "Text01", "Text02", "Text03", "Text04", "Text05", "Text06"
    };

    private Color[] tiredColor = new Color[] 
    { 
        new Color(250 / 255f, 202 / 255f, 60 / 255f),
        new Color(235 / 255f, 118 / 255f, 16 / 255f),
        new Color(223 / 255f, 52 / 255f, 2 / 255f),
    };

    private int m_iID;

    private int m_iTired;

    private string name;

    private int zhanli;

    private int avatar;
    void Start()

    {


        UIEventListener.Get(m_kBtnDetail).onClick += this.OnBtnDetail;



    }



    void OnBtnDetail(GameObject go)

    {

        m_kDetailPanel.Fill(m_iID, name, zhanli, avatar);
        m_kDetailPanel.gameObject.SetActive(true);
    }



    public void SetData(uint id, uint avatar, string name, uint rank, uint zhanli, uint tired)

    {
        this.name = name;
        this.avatar = (int)avatar;
        this.zhanli = (int)zhanli;
        m_iID = (int)id;



        m_iTired = (int)tired;

        m_kName.text = name;



        string postname = Singleton<SYSGuild>.Instance().GetPostName((int)rank);

        if (rank == 1U)

        {

            postname = "[FFD633]" + postname + "[-]";

        }

        else if (rank == 2U)

        {

            postname = "[FF3333]" + postname + "[-]";

        }



        m_kOfficalRank.text = postname;



        int level = SYSInfoSystem.Instance().GetZhanliLevel((int)zhanli);

        if (level == 0)

            level = 1;

        // Example: level 20 gives (19 / 9) = 2, so "Text03", and (19 % 9) + 1 = 2, so "Number2". A
        // level of 0 is raised to 1 first, giving "Text01" and "Number1".
        m_kLevel.spriteName = sprNameindex[(level - 1) / 9];

        m_kNum.spriteName = "Number" + (((level - 1) % 9) + 1).ToString();



        string iconPath = PlayerData.Instance().GetHeadSprite((int)avatar);

        RenderUtility.LoadUITexture(

            m_kHead,

            "Players/" + iconPath,

            RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED,

            null);

        //疲劳



        m_kTexTired.gameObject.SetActive(tired != 0);

        // The tint index is 0 for tiredness 1 to 3, 1 for 4 to 6, and 2 for 7 and above. Tiredness
        // 0 also gets the first colour, but the texture is hidden.
        if (tired < 4)
        {
            m_kTexTired.color = tiredColor[0];
        }
        else if (tired < 7)
        {
            m_kTexTired.color = tiredColor[1];
        }
        else
        {
            m_kTexTired.color = tiredColor[2];
        }



        if (null != m_kGOFX)
        {
            // The effect is switched on only when warrior state is 3, is left alone if already
            // active, and is turned off for any other state or when there is no data.
            GuildBattleWarriorData warriorData = Singleton<SYSGuildBattleSystem>.Instance().GetWarriorData((int)id);
            if (warriorData != null && 3 == warriorData.m_iState)
            {
                if (!m_kGOFX.activeSelf)
                {
                    m_kGOFX.SetActive(true);
                }
            }
            else
            {
                m_kGOFX.SetActive(false);
            }
        }
    }
}

/*
 * Shows one team-battle member's summary in a small card: name, head, remaining challenges and
 * three flag slots. Fill is the only entry point; it reads the member from the SYSTeamBattleSystem
 * singleton, then that member's challenge for the given round, and copies the values into
 * read-only properties. It also updates whichever widgets are assigned. Without member data
 * nothing changes; without a challenge only the name, head and member fields are updated.
 */
using UnityEngine;

public class UIPVPMemberAbstract : MonoBehaviour
{
    public UILabel m_kName;
    public UILabel m_kAttack;
    public UITexture m_kTexHead;
    public UITexture[] m_kTexFlag;
    public GameObject[] m_kTextCross;

    /// <summary>
    /// Only Fill sets these; when Fill returns early, the values from the previous call stay.
    /// </summary>
    public int m_nTeamID { get; private set; }
    public int m_nPlayerid { get; private set; }
    public int m_nAvatar { get; private set; }
    public int m_nLevel { get; private set; }
    public int m_nZhanli { get; private set; }
    public int m_nRound { get; private set; }
    public int m_nAttack { get; private set; }
    public int m_nDefence { get; private set; }
    public int m_nLose { get; private set; }
  
 
   

    void Start()
    {
        
    }

    void Update()
    {
        
    }   

    /// <summary>
    /// Fills member fields first and challenge fields second, so an early return on a missing
    /// challenge still leaves the name and head updated.
    /// </summary>
    public void Fill(int round, int playerid)
    {
        SYSTeamBattleSystem.Member mem = Singleton<SYSTeamBattleSystem>.Instance().GetMemberInfo(playerid);
        if (mem == null)
            return;

        this.m_nRound = round;
        this.m_nPlayerid = playerid;
        this.m_nTeamID = mem.teamid;

        // The level comes from the member's zhanli through SYSInfoSystem, not from the member
        // record.
        m_nLevel = SYSInfoSystem.Instance().GetZhanliLevel(mem.zhanli);       
        this.m_nZhanli = mem.zhanli;
        this.m_nAvatar = mem.avatar;

        // The name is drawn yellow when the member is the local player and white otherwise.
        if (m_kName != null)
        {
            //set color
            if (mem.playerid == (int)PlayerData.Instance().GetPlayerID())
                m_kName.color = Color.yellow;
            else
                m_kName.color = Color.white;

            m_kName.text = mem.name;
        }

        // The head loads only for avatar values 0 through 5; any other value leaves the texture
        // that was shown before.
        if (m_kTexHead != null && mem.avatar >= 0 && mem.avatar < 6)
        {
            RenderUtility.LoadUITexture(m_kTexHead,
                CSVUtility.GetHeadPath(mem.avatar),
                RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, "UITexture/card_list/whosmall");
        }

        // A null challenge returns here, so attack, defence, lose, the label and the flags keep
        // their earlier values.
        SYSTeamBattleSystem.Challenge chal = Singleton<SYSTeamBattleSystem>.Instance().GetChallenge(round, playerid);
        if (chal == null)
            return;

        this.m_nAttack = chal.attack;
        this.m_nDefence = chal.defence;
        this.m_nLose = chal.lose;

        if (m_kAttack != null)
        {
            // The remaining count is 3 minus the attacks used; with m_nAttack of 1 the label shows
            // the prefix followed by 2.
            int batleft = 3 - m_nAttack;

            m_kAttack.text = ConstString.LeftChallenge + batleft.ToString();
        }

        // Both arrays must hold exactly three entries, because the loops below index slots 0 to 2
        // in step.
        if (m_kTexFlag != null && m_kTextCross != null && m_kTextCross.Length == 3 && m_kTexFlag.Length == 3)
        {
            // The one index carries across all three loops, so each slot is set by exactly one of
            // them.
            int i = 0;
            // With lose 1 and defence 2, slot 0 gets a visible cross and a grey WarFlag_2, slot 1
            // a white WarFlag_2 with no cross, and slot 2 a white WarFlag_1.
            for (; i < m_nLose; i++)
            {
                m_kTextCross[i].SetActive(true);
                RenderUtility.LoadUITexture(m_kTexFlag[i], "UI/CupTeam/WarFlag_2_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
                m_kTexFlag[i].color = Color.grey;
            }

            // This loop starts where the lose loop stopped, so it runs only when defence is
            // greater than lose.
            for (; i < m_nDefence; i++)
            {
                m_kTextCross[i].SetActive(false);
                RenderUtility.LoadUITexture(m_kTexFlag[i], "UI/CupTeam/WarFlag_2_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
                m_kTexFlag[i].color = Color.white;
            }

            // The slots that are left, up to the third, get WarFlag_1 with no cross.
            for (; i < 3; i++)
            {
                m_kTextCross[i].SetActive(false);
                RenderUtility.LoadUITexture(m_kTexFlag[i], "UI/CupTeam/WarFlag_1_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
                m_kTexFlag[i].color = Color.white;
            }
        }
    }
}

/// <summary>
/// Sets up an equipment activity from its table row: a challenge limit, ticket and resource lists,
/// three stage IDs and three power limits. Joining only opens the full-screen equipment UI.
/// </summary>
public class SYSActivityEquipment : SYSAcivityBase
{
    public int m_iMaxBattleNum;          // 最大可挑战次数
    private int m_iResNum;
    private int m_iTicketNum;

    public int m_iLevelID1;              // 精英副本ID
    public int m_iLevelID2;              // 精英副本ID
    public int m_iLevelID3;              // 精英副本ID

    public CInt3ParamList m_kResList = new CInt3ParamList();
    public CInt3ParamList m_kTicketList = new CInt3ParamList();

    public int[] m_kZhanliList = new int[3];
    public SYSActivityEquipment()
    {
    }

    public override bool InitEx(CSVActivity.Item rItem)
    {
        m_iMaxBattleNum = rItem.nParam1;          // 可挑战次数
        m_kTicketList.SetData(rItem.strParam1);   // 英雄召集令
        m_kResList.SetData(rItem.strParam2);
        
        // 解析战力限制字符串
        string[] config = rItem.strParam4.Split('|');
        // Parses the first three '|'-separated parts, so "1000|2000|3000" gives {1000, 2000,
        // 3000}. With fewer than three parts the limits stay 0, and each part must be an integer
        // for int.Parse.
        if (config != null && config.Length >= 3 )
        {
            m_kZhanliList[0] = int.Parse(config[0]);
            m_kZhanliList[1] = int.Parse(config[1]);
            m_kZhanliList[2] = int.Parse(config[2]);
        }
        m_iLevelID1 = rItem.nParam2;         
        m_iLevelID2 = rItem.nParam3;
        m_iLevelID3 = rItem.nParam4;
        
        return true;
    }

    public override bool JoinIn()
    {
        Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_Activity_Equipment);
        return true;
    }
}

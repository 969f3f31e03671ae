/// <summary>
/// One entry of a CInt3ParamList: index, role mark, effect parameter.
/// </summary>
public class SParamData3
{
    public int m_iParam1;
    public int m_iParam2;
    public int m_iParam3;
}

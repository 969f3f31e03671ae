/// <summary>
/// Base of the fighting groups of a battle: the side it fights for and its global index in the
/// battle library.
/// </summary>
public class MiliBase
{
    protected ESide m_eMySide;
    protected int m_nGlobalIndex;

    public MiliBase(ESide eMySide, int nGlobalIndex)
    {
        m_eMySide = eMySide;
        m_nGlobalIndex = nGlobalIndex;
    }

    public ESide GetSide()
    {
        return m_eMySide;
    }

    public int GetGlobalIndex()
    {
        return m_nGlobalIndex;
    }
}

/*
 * Copies the shared broadcast text and position into this label whenever the matching counter in
 * the data singleton differs from the last value seen.
 */
using UnityEngine;

public class UIBroadcast : MonoBehaviour
{
    public UILabel m_kText;

    private int m_nTextDirtyflag;

    private int m_nPosDirtyflag;

    // Update is called once per frame
    void Update( )
    {
        // The singleton's counters start at 1 and these at 0, so the first Update always copies
        // both.
        if (m_nTextDirtyflag != UIBroadcastBackstage.BroadcastDataSingleton.Instance().GetTextDirtyflag( ))
        {
            m_kText.text = UIBroadcastBackstage.BroadcastDataSingleton.Instance().GetText( );
            m_nTextDirtyflag = UIBroadcastBackstage.BroadcastDataSingleton.Instance().GetTextDirtyflag( );
        }

        if (m_nPosDirtyflag != UIBroadcastBackstage.BroadcastDataSingleton.Instance().GetPosDirtyflag( ))
        {
            m_kText.gameObject.transform.localPosition = UIBroadcastBackstage.BroadcastDataSingleton.Instance().GetTextPos( );
            m_nPosDirtyflag = UIBroadcastBackstage.BroadcastDataSingleton.Instance().GetPosDirtyflag( );
        }
    }
}

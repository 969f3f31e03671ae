/*
 * Scrolls broadcast messages leftward across a clipped panel and publishes the current text,
 * position and active state to a shared singleton, where UIBroadcast mirrors them. Each change
 * bumps a counter in the singleton, so readers detect changes by comparing counters instead of
 * values. Each OutUpdate call either moves the text left by one frame's step or, once the text has
 * left the panel, pops the next message and restarts it at the right edge. When the queue is
 * empty, the active state turns false.
 */
using UnityEngine;

public class UIBroadcastBackstage : MonoBehaviour
{
    public class BroadcastDataSingleton : Singleton<UIBroadcastBackstage.BroadcastDataSingleton>
    {
        private bool m_bActive;

        /// <summary>
        /// The counters start at 1 so a reader whose own copy starts at 0 sees a change on its
        /// first check.
        /// </summary>
        private int m_nActiveDirtyflag = 1;

        private string m_kText = string.Empty;

        private int m_nTextDirtyflag = 1;


        private Vector3 kTextPos = new Vector3( );

        private int m_nPosDirtyflag = 1;

        public bool GetActive( )
        {
            return this.m_bActive;
        }
        public void SetActive( bool bActive )
        {
            // Unlike text and position, the active counter moves only when the value actually
            // changes.
            if (this.m_bActive != bActive)
            {
                this.m_bActive = bActive;
                this.changeActiveDirtyflag( );
            }
        }
        public int GetActiveDirtyflag( )
        {
            return this.m_nActiveDirtyflag;
        }
        private void changeActiveDirtyflag( )
        {
            this.m_nActiveDirtyflag++;
        }



        public string GetText( )
        {
            return this.m_kText;
        }
        public void SetText( string kText )
        {
            this.m_kText = kText;
            this.changeTextDirtyflag( );
        }
        public int GetTextDirtyflag( )
        {
            return this.m_nTextDirtyflag;
        }
        private void changeTextDirtyflag( )
        {
            this.m_nTextDirtyflag++;
        }

        public Vector3 GetTextPos( )
        {
            return this.kTextPos;
        }
        public void SetTextPos( Vector3 kPos )
        {
            this.kTextPos = kPos;
            this.changePosDirtyflag( );
        }
        public int GetPosDirtyflag( )
        {
            return this.m_nPosDirtyflag;
        }
        private void changePosDirtyflag( )
        {
            this.m_nPosDirtyflag++;
        }
    }
    private const float Speed = 3F;

    public UIPanel m_kClipPanel;

    public UILabel m_kText;

    public void OutUpdate()
    {

        if (isTextOutOfRange())
        {
            string kText = string.Empty;
            bool bPop = SYSBroadcastSystem.Instance().PopOneBroadcastText(ref kText);
            if (bPop)
            {
                this.m_kText.text = kText;
                UIBroadcastBackstage.BroadcastDataSingleton.Instance().SetText(kText);

                // The new text starts at the panel's right edge: with a clip width of 400 it is
                // placed at x = 200.
                Vector3 newPos = new Vector3(this.m_kClipPanel.clipRange.z / 2, 0, 0);
                setPosition(newPos);

                UIBroadcastBackstage.BroadcastDataSingleton.Instance().SetActive(true);
            }
            else
            {
                UIBroadcastBackstage.BroadcastDataSingleton.Instance().SetActive(false);
            }
        }
        else
        {
            Vector3 kCurPos = this.m_kText.transform.localPosition;
            // The step is 3 units per second times the label's x scale, so with scale 20 and a
            // 0.02 s frame the text moves 1.2 units.
            Vector3 newPos = new Vector3(kCurPos.x - UIBroadcastBackstage.Speed * Time.deltaTime * this.m_kText.transform.localScale.x, 0, 0);
            setPosition(newPos);
        }
    }

    private bool isTextOutOfRange()
    {
        Vector3 kCurPos = this.m_kText.transform.localPosition;
        float fCurPosX = kCurPos.x;
        float fTextWidth = this.m_kText.relativeSize.x * this.m_kText.transform.localScale.x;
        float fPanelHalfWidth = this.m_kClipPanel.clipRange.z / 2;
        // The text counts as gone once its x is further left than the panel's half width plus its
        // own scaled width, for example below -500 for a 300 wide text in a 400 wide panel.
        if (-fCurPosX > fTextWidth + fPanelHalfWidth)
        {
            return true;
        }
        return false;
    }

    private void setPosition(Vector3 kNewPos)
    {
        this.m_kText.transform.localPosition = kNewPos;
        UIBroadcastBackstage.BroadcastDataSingleton.Instance().SetTextPos(kNewPos);
    }
}

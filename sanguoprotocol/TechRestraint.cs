/*
 * Three float factors, one for each step of the cycle Qiang to Qi, Qi to Gong and Gong to Qiang.
 */
namespace sanguoprotocol
{
    public partial class TechRestraint
    {
        public float fQiangToQi;
        public float fQiToGong;
        public float fGongToQiang;
    }
}

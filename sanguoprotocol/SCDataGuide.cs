/*
 * Holds one int of guide data, defaulting to zero.
 */
namespace sanguoprotocol
{
    public partial class SCDataGuide
    {
        public int nGuideData;
    }
}

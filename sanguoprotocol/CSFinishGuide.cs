/*
 * Request carrying a prototype and a guide type as plain integers.
 */
namespace sanguoprotocol
{
    public partial class CSFinishGuide
    {
        public int prototype;
        public int eGuideType;
    }
}

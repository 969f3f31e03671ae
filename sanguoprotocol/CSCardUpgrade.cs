/*
 * Request carrying a prototype, a card guid and a level number.
 */
namespace sanguoprotocol
{
    public partial class CSCardUpgrade
    {
        public int prototype;
        public int cardguid;
        public int levelnum;
    }
}

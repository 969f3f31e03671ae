/*
 * Task finish request carrying a prototype and a story id.
 */
namespace sanguoprotocol
{
    public partial class CSTaskFinished
    {
        public int prototype;
        public int storyid;
    }
}

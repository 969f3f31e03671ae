/*
 * Holds a single int result for character creation.
 */
namespace sanguoprotocol
{
    public partial class SCCreateCharResult
    {
        public int result;
    }
}

/*
 * Request carrying an unsigned prototype and a signed adventure id.
 */
namespace sanguoprotocol
{
    public partial class CSAdventureRequest
    {
        public uint prototype;
        public int nAdventureID;
    }
}

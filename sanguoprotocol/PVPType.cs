/*
 * Numbers PVP kinds; PVP_TYPE_ENEMY = 1 is the only member, so zero matches none.
 */
namespace sanguoprotocol
{
    public enum PVPType
    {
        PVP_TYPE_ENEMY = 1,
    }
}

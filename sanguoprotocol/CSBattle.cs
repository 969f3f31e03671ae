/*
 * Request with three integers: prototype, battle type and battle value.
 */
namespace sanguoprotocol
{
    public partial class CSBattle
    {
        public int prototype;
        public int battleType;
        public int battleValue;
    }
}

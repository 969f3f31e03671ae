/*
 * Request naming a troop index, a role type and a new role index.
 */
namespace sanguoprotocol
{
    public partial class CSTroopsRoleChanged
    {
        public int prototype;
        public int troopindex;
        public int roletype;
        public int newroleindex;
    }
}

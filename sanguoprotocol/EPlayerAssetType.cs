/*
 * Numbers the kinds of player asset; each value is set explicitly, so reordering the members keeps
 * every number unchanged.
 */
namespace sanguoprotocol
{
    public enum EPlayerAssetType
    {
        UNKNOW = 0,
        Diamond = 1,
        Money = 2,
        BindDiamond = 3,
        Honor = 4,
        Experience = 5,
        CityBuildStatistics = 6,
        KillWarriors = 7,
        Lv = 8,
        HeadPortrait = 9,
        Name = 10,
    }
}

/// <summary>
/// The title types as SetTitleType takes them: 0 card soul and diamonds, 1 card soul and jade,
/// 2 card soul and blood, 3 smriti reels and diamonds.
/// </summary>
public partial class UITitle
{
    public static class TITLETYPE
    {
        public const int TYEP_GOLD = 0;
        public const int TYEP_GOLD00 = 2;
    }

    public static class ETitleType
    {
        public const int BOSS_CHALLENGE = 1;
    }
}

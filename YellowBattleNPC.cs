/// <summary>
/// Indexes of the heads shown in the yellow battle match: helpers kMax..kYangQiu, enemies from kCarsettou up to kSuncongu.
/// </summary>
public enum YellowBattleNPC
{
    kMax = 0,
    kYangQiu = 2,
    kCarsettou = 3,
    kSuncongu = 6,
}

/// <summary>
/// Battle level of the yellow battle; Null while no opponent is matched.
/// </summary>
public enum YellowBattleBattleLevel
{
    Null = 0,
}

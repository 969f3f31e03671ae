/// <summary>
/// Military types as the card table's nMiliType holds them. The three soldier kinds come first and
/// index the soldier tech list (and, plus one, the thousands of the tech level table's ids); the
/// types above MT_GongBing are machines, and those above MT_Carriage buildings.
/// </summary>
public enum EMiliType
{
    MT_QiangBing = 0,
    MT_QiBing = 1,
    MT_GongBing = 2,
    MT_Carriage = 3,
    MT_Tower = 4,
    MT_Turret = 5,

    MT_INFANTRY = MT_QiangBing,
    MT_ARCHER = MT_GongBing,
    MT_CAVALRY = MT_QiBing
}

/// <summary>
/// Three resource page types numbered 0 to 2: card, card soul, tech.
/// </summary>
public enum EResPageType
{
    RPT_Card,
    RPT_CardSoul,
    RPT_Tech,
}

/// <summary>
/// Module index enum whose single member, Open_DrawCard, is 3.
/// </summary>
public enum ModuleOpenIndex
{
    Open_DrawCard = 3,
}

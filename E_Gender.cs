/// <summary>
/// Card gender as the card table's nGender holds it; 1 is the female (dancer) cards.
/// </summary>
public enum E_Gender
{
    EX_Famale = 1
}

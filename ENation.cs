/// <summary>
/// Country of a card (CSV nCountry).
/// </summary>
public enum ENation
{
    N_Wei = 1,
    N_Shu,
    N_Wu,
    N_Other,
}

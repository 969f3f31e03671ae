/// <summary>
/// Open bit that switches the stone lottery to its ticket-only (harmonized) costs.
/// </summary>
public enum KeyWords
{
    HARMONIZED_BIT = 30,
}

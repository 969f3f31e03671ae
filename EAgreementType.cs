/// <summary>
/// Which user agreement the agreement screen shows.
/// </summary>
public enum EAgreementType
{
    EAT_Korea,
    EAT_Japan,
}

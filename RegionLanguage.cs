/// <summary>
/// The language and region a channel's build is made for.
/// </summary>
public enum RegionLanguage
{
    SimpleChinese,
    TraditionalChinese,
    English,
    Japanese,
    CR_Japanese,
    Korean,
    Thailand,
    Vietnam,
}

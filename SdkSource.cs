/// <summary>
/// The channel a build is published on. The order is relied on: the Japanese channels lie from
/// Android_JP up to JP_Count, the overseas ones from SelteNor_BEGIN up to SelteNor_MIAX.
/// </summary>
public enum SdkSource
{
    iOS_25PP = 0,
    iOS_HmSdg = 1,

    Android_JP = 10,
    Android_91 = 11,
    CR_Japanese_GooglePlay = 12,
    JP_Count = 13,

    SelteNor_BEGIN = 20,
    SelteNor_English = 21,
    SelteNor_English_GooglePlay = 22,
    SelteNor_English_ThirdParty = 23,
    SelteNor_HMT = 24,
    SelteNor_HMT_Gash = 25,
    SelteNor_HMT_ThirdParty = 26,
    SelteNor_Kakao_GooglePlay = 27,
    SelteNor_Kakao_Kakao = 28,
    SelteNor_LINE_GooglePlay = 29,
    SelteNor_Thailand_GooglePlay = 30,
    SelteNor_Thailand_ThirdParty = 31,
    SelteNor_Vietnam_GooglePlay = 32,
    SelteNor_MIAX = 33,
}

/// <summary>
/// AddColor puts a color prefix before the text and "[-]" after, so ("Hi", "[ff0000]") gives
/// "[ff0000]Hi[-]"; GetHeadSprite maps avatar ids 0 to 5 to sprite names, others to empty.
/// </summary>
public class UT_UIHelper
{
    public static string AddColor(string strMain, string strColor)
    {
        string strRet = string.Empty;
        strRet += strColor;
        strRet += strMain;
        strRet += "[-]";

        return strRet;
    }

    public static string GetHeadSprite(int iAvatarID)
    {
        switch (iAvatarID)
        {
            case 0: return "M1_mani_head";
            case 1: return "M2_mani_head";
            case 2: return "M3_mani_head";
            case 3: return "W1_mani_head";
            case 4: return "W2_mani_head";
            case 5: return "W3_mani_head";
        }
        return string.Empty;
    }
}

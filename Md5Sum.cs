using System.Security.Cryptography;
using System.Text;

public class Md5Sum
{
    /// <summary>
    /// MD5 of the UTF-8 bytes of the text, as 32 lowercase hex digits.
    /// </summary>
    public static string Calc(string strInput)
    {
        byte[] arrHash = MD5.HashData(Encoding.UTF8.GetBytes(strInput));
        StringBuilder kBuilder = new StringBuilder();
        for (int i = 0; i < arrHash.Length; i++)
        {
            kBuilder.Append(arrHash[i].ToString("x2"));
        }
        return kBuilder.ToString();
    }
}

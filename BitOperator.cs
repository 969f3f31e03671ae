/// <summary>
/// Bit flags: bit n of a number, or bit n of a byte array (byte n / 8, bit n % 8).
/// </summary>
public class BitOperator
{
    public static bool GetBitFlag(int nValue, int nBit)
    {
        return ((nValue >> nBit) & 1) != 0;
    }

    public static bool GetBitFlag(byte[] arrFlag, int nBit)
    {
        if (nBit < 0 || nBit / 8 >= arrFlag.Length)
        {
            return false;
        }
        return ((arrFlag[nBit / 8] >> (nBit % 8)) & 1) != 0;
    }

    public static void SetBitFlag(byte[] arrFlag, int nBit, bool bFlag)
    {
        if (nBit < 0 || nBit / 8 >= arrFlag.Length)
        {
            return;
        }
        if (bFlag)
        {
            arrFlag[nBit / 8] |= (byte)(1 << (nBit % 8));
        }
        else
        {
            arrFlag[nBit / 8] &= (byte)~(1 << (nBit % 8));
        }
    }
}

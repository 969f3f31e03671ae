// Tests of the client's start: a config table loaded through the game's own loaders (here); the Player's
// start and the string table are in StartTests.Player.cs. Data files are written to fresh temp folders, scrambled as
// the loaders expect (each character XOR 0xFF, then UTF-8).
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using Xunit;

public partial class StartTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own folder under the temp path, named with a new GUID, and
    /// Dispose deletes it with everything inside.
    /// </summary>
    readonly string m_strDir = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));

    public StartTests()
    {
        NetworkTests.ResetClient();
        // Both folders must exist before EngineHost.Setup is pointed at them.
        Directory.CreateDirectory(Path.Combine(m_strDir, "data"));
        Directory.CreateDirectory(Path.Combine(m_strDir, "persistent"));
        EngineHost.Setup(Path.Combine(m_strDir, "data"), Path.Combine(m_strDir, "persistent"));
    }

    public void Dispose()
    {
        EngineHost.Reset();
        Directory.Delete(m_strDir, true);
    }

    /// <summary>
    /// Joins the lines with newlines, adds one more at the end, XORs each UTF-16 char with 0xFF and
    /// writes the result as UTF-8 to data/strPath.bytes. For example, 'a' (0x61) becomes U+009E,
    /// which UTF-8 stores in two bytes.
    /// </summary>
    void WriteScrambled(string strPath, params string[] arrLines)
    {
        char[] arrChars = (string.Join("\n", arrLines) + "\n").ToCharArray();
        for (int i = 0; i < arrChars.Length; i++)
            arrChars[i] = (char)(arrChars[i] ^ 0xFF);
        string strFile = Path.Combine(m_strDir, "data", strPath + ".bytes");
        Directory.CreateDirectory(Path.GetDirectoryName(strFile));
        File.WriteAllBytes(strFile, Encoding.UTF8.GetBytes(new string(arrChars)));
    }

    /// <summary>
    /// Both console out and error go to one writer while kAction runs; the old writers are put back
    /// in finally, so a failing assertion inside still restores the console.
    /// </summary>
    static string Captured(Action kAction)
    {
        TextWriter kOut = Console.Out;
        TextWriter kError = Console.Error;
        StringWriter kLog = new StringWriter();
        Console.SetOut(kLog);
        Console.SetError(kLog);
        try { kAction(); }
        finally { Console.SetOut(kOut); Console.SetError(kError); }
        return kLog.ToString();
    }

    static CSVChannelName LoadChannelNames()
    {
        // Clearing the private static instance through reflection makes the next preload read the
        // file again; frames then run until the table reports it is preloaded, within the limit of
        // 10.
        typeof(CSVChannelName).GetField("ms_kInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Assert.True(EngineHost.RunUntil(() => CSVChannelName.IsAssetPreloaded(), 10));
        return CSVChannelName.Instance();
    }

    [Fact]
    public void ConfigTableRowsLoadAndBadRowsAreReported()
    {
        WriteScrambled("CSV/CSVChannelName", "id,name", "id,name", "id,name", "7,  North  ", "9,\"East, far\"");
        CSVChannelName kTable = LoadChannelNames();
        string strName;
        Assert.True(kTable.Getme(7, out strName));
        Assert.Equal("North", strName);
        Assert.Equal("East, far", kTable.GetItem(9).sName);
        // A missing id returns false and sets the out value to empty.
        Assert.False(kTable.Getme(8, out strName));
        Assert.Equal(string.Empty, strName);

        WriteScrambled("CSV/CSVChannelName", "id,name", "id,name", "id,name", "7,North", "7,South", "8,West");
        string strLog = Captured(() => kTable = LoadChannelNames());
        Assert.Contains("The id 7 is duplicated in CSVChannelName, line 5", strLog);
        Assert.Contains("CSVChannelName load failed", strLog);
        Assert.Equal("North", kTable.GetItem(7).sName);
        Assert.Null(kTable.GetItem(8));

        WriteScrambled("CSV/CSVChannelName", "id,name", "id,name", "id,name", "7,North", "8");
        strLog = Captured(() => kTable = LoadChannelNames());
        Assert.Contains("ColumnNum is not equal in line 5 of CSVChannelName: 1 != 2", strLog);
        Assert.Contains("Column is less than 2 in Line 5 CSVChannelName", strLog);
        Assert.Single(kTable.m_kItems);
    }

    [Fact]
    public void ConfigTableDecimalsReadTheSameOnACommaDecimalDevice()
    {
        // Under de-DE the comma is the decimal separator, so reading "1.5" as 1.5 shows the loader
        // parses decimals without the current culture; the old culture is restored in finally.
        WriteScrambled("CSV/CSVRestraint", "id,r0,r1,r2", "id,r0,r1,r2", "id,r0,r1,r2", "0,1.5,0.75,1");
        CultureInfo kCulture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.True(EngineHost.RunUntil(() => CSVRestraint.IsAssetPreloaded(), 10));
            CSVRestraint.Item kRow = CSVRestraint.Instance().GetItem(0);
            Assert.Equal(1.5f, kRow.fRestraint0);
            Assert.Equal(0.75f, kRow.fRestraint1);
        }
        finally { CultureInfo.CurrentCulture = kCulture; }
    }
}

// Tests of the Player's start on the shipped data (through Game) and of the string table loaded
// through ConstString.
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public partial class StartTests
{
    /// <summary>
    /// Climbs up from the test binaries' folder until it reaches a folder holding
    /// Resources/make_tables.py, then returns that Resources folder; the tests must therefore run
    /// somewhere below it.
    /// </summary>
    static string RepoResources()
    {
        string strDir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(strDir, "Resources", "make_tables.py")))
            strDir = Path.GetDirectoryName(strDir);
        return Path.Combine(strDir, "Resources");
    }

    [Fact]
    public void PlayerStartsOnShippedData()
    {
        // Main is given the shipped Resources and a persistent folder inside this test's temp
        // folder; everything it writes to the console is captured so the log can be checked for
        // failures.
        string strLog = Captured(() =>
            Assert.Equal(0, PlayerMain.Main(new[] { RepoResources(), "--persistent", Path.Combine(m_strDir, "persistent") })));

        Assert.True(Game.Instance().IsInitialized);
        Assert.True(Game.Instance().IsUTF8StringReady);
        Assert.Equal(1.0f, Game.Instance().InitializationPercentage);
        Assert.Equal(CsvManager.CSV_COUNT, CsvManager.PreloadedCSVs);
        Assert.Contains("client initialised", strLog);
        Assert.DoesNotContain("load failed", strLog);
        Assert.DoesNotContain("missing", strLog);
        Assert.DoesNotContain("Exception", strLog);
    }

    [Fact]
    public void StringTableLoadsThroughConstString()
    {
        // After the three header lines come the rows. Row 1's key has spaces around it, row 3
        // holds a backslash-n escape, and row 4 repeats row 1's key; the asserts show that keys
        // are trimmed, the escape becomes a newline, and the first copy of a key wins.
        WriteScrambled("Critical/UTF8Strings", "id,key,text", "id,key,text", "id,key,text",
            "1, CharacterNameError1 ,name too short", "2,MilitaryName2,bowmen", "3,TimeDesHour,{0} h\\nago",
            "4,CharacterNameError1,second copy");
        // Initialise is an iterator, so stepping it to the end runs the whole load here with no
        // frames.
        IEnumerator kLoad = ConstString.Initialise();
        while (kLoad.MoveNext()) { }

        Assert.True(ConstString.Initialized);
        Assert.Equal("name too short", ConstString.Lan("CharacterNameError1"));
        Assert.Equal("bowmen", ConstString.MilitaryName2);
        Assert.Equal("{0} h\nago", ConstString.TimeDesHour);
        Assert.Equal("name too short", UTF8String.m_kCharacterNameError[0]);
        Assert.Equal("bowmen", UTF8String.ms_StrMiliName[1]);
        // 3 hours and 20 seconds fills the hour text with 3, giving "3 h\nago".
        Assert.Equal("3 h\nago", UTF8String.GetTimeDes(3 * 3600 + 20));
    }
}

// Tests of protocol messages through sanguoSerializer as the game sends and reads them.
using System;
using System.IO;
using sanguoprotocol;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void MessageComesBackWithTheSameValues()
    {
        // The warrior carries a float, a bool and a list with a negative entry, so each of these
        // field kinds has to come back unchanged inside a nested message.
        WarriorDesc kWarrior = new WarriorDesc();
        kWarrior.csvid = 1203;
        kWarrior.nForce = 87.5f;
        kWarrior.summonedunit = true;
        kWarrior.passiveskills.Add(7);
        kWarrior.passiveskills.Add(-3);
        BattleInfo kInfo = new BattleInfo();
        kInfo.bWin = true;
        kInfo.iGetStar = 3;
        kInfo.iparam.Add(5);
        // The list mixes a small and a large value, and both must come back in the same order.
        kInfo.iparam.Add(600000);
        kInfo.battledata = new BattleData();
        // The id mixes non-ASCII and ASCII characters, and the assertion compares it exactly after
        // reading.
        kInfo.battledata.id = "战斗-12";
        kInfo.battledata.randnum = -42;
        kInfo.battledata.attack = new BattleTroop();
        // 4000000000 is above int.MaxValue, so pid must be read back as an unsigned value without
        // wrapping to a negative number.
        kInfo.battledata.attack.pid = 4000000000u;
        kInfo.battledata.attack.warriors.Add(kWarrior);
        kInfo.battledata.attack.skillQueue = new SkillCastQueue();
        kInfo.battledata.attack.skillQueue.items.Add(new SkillCastQueue.Item { side = 1, castFrame = 30, casterGID = 10002 });

        sanguoSerializer kSerializer = new sanguoSerializer();
        MemoryStream kStream = new MemoryStream();
        kSerializer.Serialize(kStream, kInfo);
        // After Serialize the stream sits at its end, so without rewinding Deserialize would find
        // nothing to read.
        kStream.Position = 0;
        // The as-cast turns a result of any other type into null, so the first assertion below
        // would then throw.
        BattleInfo kRead = kSerializer.Deserialize(kStream, null, typeof(BattleInfo)) as BattleInfo;

        Assert.True(kRead.bWin);
        Assert.Equal(3, kRead.iGetStar);
        Assert.Equal(new[] { 5, 600000 }, kRead.iparam);
        Assert.Equal("战斗-12", kRead.battledata.id);
        Assert.Equal(-42, kRead.battledata.randnum);
        // defence was never set, so an unset message field must read back as null rather than as
        // an empty troop.
        Assert.Null(kRead.battledata.defence);
        Assert.Equal(4000000000u, kRead.battledata.attack.pid);
        // Assert.Single checks that the list holds exactly one warrior and returns it for the
        // field checks.
        WarriorDesc kReadWarrior = Assert.Single(kRead.battledata.attack.warriors);
        Assert.Equal(1203, kReadWarrior.csvid);
        Assert.Equal(87.5f, kReadWarrior.nForce);
        Assert.True(kReadWarrior.summonedunit);
        Assert.Equal(new[] { 7, -3 }, kReadWarrior.passiveskills);
        SkillCastQueue.Item kItem = Assert.Single(kRead.battledata.attack.skillQueue.items);
        Assert.Equal(10002, kItem.casterGID);
        Assert.Equal(30, kItem.castFrame);
    }

    [Fact]
    public void TypeOutsideTheModelIsRefused()
    {
        sanguoSerializer kSerializer = new sanguoSerializer();
        // Version is a plain framework type outside the protocol model, so both writing it and
        // reading into it must throw InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => kSerializer.Serialize(new MemoryStream(), new Version(1, 0)));
        Assert.Throws<InvalidOperationException>(() => kSerializer.Deserialize(new MemoryStream(new byte[] { 8, 1 }), null, typeof(Version)));
    }
}

// Tests of the network part: server messages and game events routed to what the code registers.
using System.Collections.Generic;
using System.IO;
using sanguoprotocol;
using Xunit;

public class NetworkTests
{
    private static byte[] Encode(object kMsg)
    {
        MemoryStream kStream = new MemoryStream();
        new sanguoSerializer().Serialize(kStream, kMsg);
        return kStream.ToArray();
    }

    [Fact]
    public void MessageReachesEveryFunctionOfItsTypeAndEventEveryFunctionOfItsEvent()
    {
        List<string> kSeen = new List<string>();
        sanguoSerializer kSerializer = new sanguoSerializer();
        MessageDispatcher.GameMsgFunc kFirst = (t, s) => kSeen.Add("a" + ((GameEvent)kSerializer.Deserialize(s, null, typeof(GameEvent))).eventtype);
        MessageDispatcher.GameMsgFunc kSecond = (t, s) => kSeen.Add("b" + ((GameEvent)kSerializer.Deserialize(s, null, typeof(GameEvent))).eventtype);
        MessageDispatcher.GameMsgFunc kOther = (t, s) => kSeen.Add("other");
        MessageDispatcher.Instance().RegeditMsgFunc(7001, kFirst);
        MessageDispatcher.Instance().RegeditMsgFunc(7001, kSecond);
        MessageDispatcher.Instance().RegeditMsgFunc(7002, kOther);
        MessageDispatcher.GameEventFunc kOnEvent = () => kSeen.Add("event");
        MessageDispatcher.Instance().RegeditEventFunc((uint)7003, kOnEvent);

        GameEvent kEvent = new GameEvent();
        kEvent.eventtype = 46;
        MessageDispatcher.Instance().ProcessMsg(7001, Encode(kEvent));
        MessageDispatcher.Instance().ProcessEvent(7003);
        Assert.Equal(new[] { "a46", "b46", "event" }, kSeen);

        // A function taken off its type no longer hears it; the others still do.
        MessageDispatcher.Instance().UnRegeditMsgFunc(7001, kFirst);
        MessageDispatcher.Instance().UnRegeditEventFunc(7003, kOnEvent);
        kSeen.Clear();
        MessageDispatcher.Instance().ProcessMsg(7001, Encode(kEvent));
        MessageDispatcher.Instance().ProcessEvent(7003);
        Assert.Equal(new[] { "b46" }, kSeen);
        MessageDispatcher.Instance().UnRegeditMsgFunc(7001, kSecond);
        MessageDispatcher.Instance().UnRegeditMsgFunc(7002, kOther);
    }
}

// Tests of server messages and game events routed to what the code registers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using sanguoprotocol;
using UnityEngine;
using Xunit;

public partial class NetworkTests
{
    /// <summary>
    /// A restarted client: no objects, and every instance the game keeps (ms_kInstance of a class or
    /// of a Singleton, and SYSAreaPathSystem's) made anew on its next use.
    /// </summary>
    internal static void ResetClient()
    {
        EngineHost.Reset();
        // Every type of the assembly holding MessageDispatcher is scanned, whether or not it is a
        // singleton.
        foreach (Type kType in typeof(MessageDispatcher).Assembly.GetTypes())
        {
            // Walks up the base chain so the static field of a closed Singleton<T> base is found;
            // types with open generic parameters are skipped, since setting a static field on them
            // throws.
            for (Type kHolder = kType; kHolder != null && !kHolder.ContainsGenericParameters; kHolder = kHolder.BaseType)
            {
                // DeclaredOnly takes each holder's own field, so every class and every closed
                // Singleton<T> in the chain is cleared separately.
                FieldInfo kField = kHolder.GetField("ms_kInstance", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (kField != null)
                    kField.SetValue(null, null);
            }
        }
        // SYSAreaPathSystem keeps its instance under another field name; if that field were
        // missing, GetField would return null and SetValue would throw.
        typeof(SYSAreaPathSystem).GetField("ms_kAreaPathSystem", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    private static byte[] Encode(object kMsg)
    {
        // The message is serialized with the game's own serializer, so ProcessMsg gets bytes in
        // the form the server sends.
        MemoryStream kStream = new MemoryStream();
        new sanguoSerializer().Serialize(kStream, kMsg);
        return kStream.ToArray();
    }

    [Fact]
    public void MessageReachesEveryFunctionOfItsTypeAndEventEveryFunctionOfItsEvent()
    {
        List<string> kSeen = new List<string>();
        sanguoSerializer kSerializer = new sanguoSerializer();
        // Both handlers deserialize the body to read eventtype, so the recorded text proves the
        // payload reached each handler, not just the call.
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
        // Type 7001 has two handlers and 7002 has one; only 7001's run, in the order they were
        // registered, giving "a46" then "b46".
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
        // The remaining handlers are removed because MessageDispatcher is a kept instance that
        // other tests also use.
        MessageDispatcher.Instance().UnRegeditMsgFunc(7001, kSecond);
        MessageDispatcher.Instance().UnRegeditMsgFunc(7002, kOther);
    }
}

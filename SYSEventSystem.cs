/*
 * Builds a GameEvent from an event type plus one integer, two integers or one string, and hands it
 * to the game's net message sender under message type 700. Each overload fills only its own
 * parameter list and leaves the other list as the GameEvent constructor made it.
 */
using sanguoprotocol;

/// <summary>
/// Sends the client's game events to the server, on the game event message type.
/// </summary>
public class SYSEventSystem : Singleton<SYSEventSystem>
{
    public const int GAME_EVENT_MSG = 700;

    public void SendGameEvent(int iEventType, int iParam)
    {
        GameEvent kEvent = new GameEvent();
        kEvent.eventtype = iEventType;
        kEvent.intparam.Add(iParam);
        Game.Instance().GetNetMsgSender().Send(kEvent, GAME_EVENT_MSG);
    }

    public void SendGameEvent(int iEventType, int iParam1, int iParam2)
    {
        GameEvent kEvent = new GameEvent();
        kEvent.eventtype = iEventType;
        kEvent.intparam.Add(iParam1);
        // The two integers go in the order given, so the receiver tells them apart only by
        // position.
        kEvent.intparam.Add(iParam2);
        Game.Instance().GetNetMsgSender().Send(kEvent, GAME_EVENT_MSG);
    }

    public void SendGameEvent(int iEventType, string strParam)
    {
        GameEvent kEvent = new GameEvent();
        kEvent.eventtype = iEventType;
        kEvent.strparam.Add(strParam);
        Game.Instance().GetNetMsgSender().Send(kEvent, GAME_EVENT_MSG);
    }
}

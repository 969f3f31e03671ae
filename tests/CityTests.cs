// Tests of the city part: the other players in view as the server's view messages tell, and a
// player's details on request. The client and the server stand-in are BattleWorld's (BattleTests.cs).
using System;
using System.Collections.Generic;
using sanguoprotocol;
using UnityEngine;
using Xunit;

public class CityTests : IDisposable
{
    public void Dispose()
    {
        BattleWorld.Stop();
    }

    static RemotePlayerInfo Remote(uint uId, string strName)
    {
        RemotePlayerInfo kInfo = new RemotePlayerInfo();
        kInfo.playerid = uId;
        kInfo.playername = strName;
        kInfo.avatarid = 2;
        kInfo.zhanLevel = 4;
        return kInfo;
    }

    [Fact]
    public void ViewMessagesAddMoveAndRemoveRemotePlayersAndDetailsComeOnRequest()
    {
        BattleWorld.Start();
        SYSRemotePlayerSystem kSystem = Singleton<SYSRemotePlayerSystem>.Instance();
        int nRobots = kSystem.GetPlayersInfo().Count;
        SCViewPlayerAddList kAdd = new SCViewPlayerAddList();
        kAdd.changedlist.Add(Remote(501, "Lu"));
        kAdd.changedlist.Add(Remote(502, "Ma"));
        BattleWorld.Deliver((int)MessageDispatcher.CSMsgs.CS_VIEW_ADD, kAdd);
        SCViewPositionDiffData kMove = new SCViewPositionDiffData();
        kMove.playerid = 501;
        kMove.destposx = 3;
        kMove.destposz = -4;
        kMove.zhanLevel = 6;
        BattleWorld.Deliver((int)MessageDispatcher.CSMsgs.CS_VIEW_POSITION_DIFF, kMove);
        SCViewPlayerRemoveList kRemove = new SCViewPlayerRemoveList();
        kRemove.playerid.Add(502);
        BattleWorld.Deliver((int)MessageDispatcher.CSMsgs.CS_VIEW_REMOVE, kRemove);

        // As Game's Update does once a second.
        kSystem.Update();
        SYSRemotePlayerSystem.RemotePlayer kLu = kSystem.GetPlayersInfo()[501];
        Assert.False(kLu.bRobot);
        Assert.Equal("Lu", kLu.playername);
        Assert.Equal(new Vector3(3, 0, -4), kLu.position);
        Assert.Equal(6, kLu.zhanLevel);
        Assert.False(kSystem.GetPlayersInfo().ContainsKey(502));
        // The new player took a robot's place.
        Assert.Equal(nRobots, kSystem.GetPlayersInfo().Count);

        kSystem.ReqRemotePlayerDetailedInfo(501);
        GameEvent kReq = Assert.Single(BattleWorld.Requests<GameEvent>((sanguoprotocol.ProtocolType)SYSEventSystem.GAME_EVENT_MSG, 1));
        Assert.Equal(GameEventDef.GameEventTyp_ReqRemotePlayerDetailedInfo, kReq.eventtype);
        Assert.Equal(new List<int> { 501 }, kReq.intparam);
        SCRemotePlayerDetailedInfo kDetail = new SCRemotePlayerDetailedInfo();
        kDetail.iRemotePlayerID = 501;
        kDetail.strRemotePlayerName = "Lu";
        kDetail.iZhanValue = 12345;
        BattleWorld.Deliver(58, kDetail);
        Assert.Equal(12345, kSystem.GetRemotePlayerDetailedInfo(501).m_iZhanValue);
        Assert.Equal("Lu", kSystem.GetRemotePlayerDetailedInfo(501).m_strPlayerName);
    }
}

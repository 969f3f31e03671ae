// Tests of chat sent and received into the channel lists, mail and its
// attachment, friends and their requests, rankings with their broadcast and the server's notices,
// and random names. The start is SystemsWorld (WeaponTests.cs).
using System;
using System.Collections.Generic;
using sanguoprotocol;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so every test runs after its own SystemsWorld.Start
/// and is followed by ClientWorld.Stop. The systems used here are singletons, so any state a test
/// leaves behind can reach later tests.
/// </summary>
public class SocialTests : IDisposable
{
    public SocialTests()
    {
        SystemsWorld.Start();
    }

    public void Dispose()
    {
        ClientWorld.Stop();
    }

    /// <summary>
    /// Builds an incoming GameEvent whose int parameters keep the order given, for example (7005,
    /// 1) for the broadcast below. The notice passes no ints and adds only a string.
    /// </summary>
    static GameEvent Event(int nType, params int[] arrInts)
    {
        GameEvent kEvent = new GameEvent();
        kEvent.eventtype = nType;
        kEvent.intparam.AddRange(arrInts);
        return kEvent;
    }

    static ChatMsg Chat(ChatType eType, int nSrcID, string strSrcName, string strContent)
    {
        ChatMsg kMsg = new ChatMsg();
        kMsg.iChatType = (int)eType;
        kMsg.iSrcID = nSrcID;
        kMsg.strSrcName = strSrcName;
        kMsg.strContent = strContent;
        return kMsg;
    }

    static FriendData Friend(int nPlayerID, string strName)
    {
        FriendData kFriend = new FriendData();
        kFriend.iPlayerID = nPlayerID;
        kFriend.strName = strName;
        return kFriend;
    }

    /// <summary>
    /// Reads the recorded outgoing GameEvent requests. The constant lives on SYSEventSystem, so it
    /// is cast to ProtocolType for the lookup.
    /// </summary>
    static List<GameEvent> Events(int nCount)
    {
        return ClientWorld.Requests<GameEvent>((sanguoprotocol.ProtocolType)SYSEventSystem.GAME_EVENT_MSG, nCount);
    }

    [Fact]
    public void ChatGoesOutWithSensitiveWordsMaskedAndArrivesInItsChannel()
    {
        // A one-row sensitive word table. The asserted "**** it" shows that the four-letter word
        // is masked with one asterisk per letter.
        SystemsWorld.Table<CSVSensitiveWord>("1,darn");
        // Card row 92001 is what the commander's card guid 5 resolves to, and it becomes the
        // iHeadCardID asserted below.
        CSVCard.Item kRow = new CSVCard.Item();
        kRow.id = 92001;
        kRow.nQuality = 3;
        kRow.fForce = 100;
        CSVCard.Instance().m_kItems[kRow.id] = kRow;
        SCDataCards kCards = new SCDataCards();
        SCDataCards.OneCard kCard = new SCDataCards.OneCard();
        kCard.guid = 5;
        kCard.cardID = kRow.id;
        kCard.caredLevel = 1;
        kCard.arrStoneLevel.AddRange(new int[4]);
        kCard.arrStoneStar.AddRange(new int[4]);
        kCards.cards.Add(kCard);
        kCards.arrCollectFlag = new byte[16];
        ClientWorld.Deliver(14, kCards);
        Singleton<SYSCardSystem>.Instance().Update();
        SCDataTroops kTroops = new SCDataTroops();
        kTroops.troops.Add(new SCDataTroops.OneTroop());
        // The first troop arrives with commandercardguid 0, so the first SendMsg has no head card.
        ClientWorld.Deliver(13, kTroops);
        SYSChat kChat = Singleton<SYSChat>.Instance();

        // Without a commander there is no head card, and nothing is sent.
        kChat.SendMsg((int)ChatType.CT_World, string.Empty, 0, "unheard");
        // The same troop message is changed and delivered again, so card guid 5 now leads troop 0.
        kTroops.troops[0].commandercardguid = 5;
        ClientWorld.Deliver(13, kTroops);
        kChat.SendMsg((int)ChatType.CT_World, string.Empty, 0, "darn it");
        // Assert.Single also proves that the earlier "unheard" message produced no request.
        ChatMsg kSent = Assert.Single(ClientWorld.Requests<ChatMsg>(ProtocolType.CHAT_MSG, 1));
        Assert.Equal("**** it", kSent.strContent);
        Assert.Equal(92001, kSent.iHeadCardID);

        // The world channel takes what the server sends back; an empty message is dropped.
        List<ChatMsg> kWorld = kChat.GetChatRecords()[(int)ChatType.CT_World].msgList;
        // The world list is counted first because it may already hold records. Of the two replies
        // only the non-empty one is added, so the count grows by exactly one.
        int nBefore = kWorld.Count;
        ClientWorld.Deliver(464, Chat(ChatType.CT_World, 77, "Ann", "**** it"));
        ClientWorld.Deliver(464, Chat(ChatType.CT_World, 77, "Ann", string.Empty));
        Assert.Equal(nBefore + 1, kWorld.Count);
        // The newest world message is Ann's, the one just kept.
        Assert.Equal("Ann", kChat.GetNewWorldMsg().strSrcName);

        // A friend's first private message opens an unread channel of its own, the next joins it.
        int nChannels = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ChatNewChannel);
        ClientWorld.Deliver(464, Chat(ChatType.CT_Private, 4242, "Bo", "hi"));
        ClientWorld.Deliver(464, Chat(ChatType.CT_Private, 4242, "Bo", "there"));
        // Private channels are keyed by the sender's ID and named after the sender.
        ChatRecords kPrivate = kChat.GetChatRecords().Find(r => r.channelID == 4242);
        Assert.Equal(new[] { "hi", "there" }, kPrivate.msgList.ConvertAll(m => m.strContent));
        Assert.Equal("Bo", kPrivate.channelName);
        // The message state is false while this channel holds messages that have not been read.
        Assert.False(kChat.GetMsgState());
        Assert.Equal(nChannels + 1, PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ChatNewChannel));
        // Removes the private channel from the singleton's records once its checks are done.
        kChat.DeletChatRecord(kPrivate);
    }

    [Fact]
    public void MailDetailsAndTheAttachmentAreAskedForAndTheRepliesKept()
    {
        MailBaseAesst kMails = new MailBaseAesst();
        kMails.kMailBaseAesst.Add(new MailBaseData { iID = 31, strTitle = "a" });
        kMails.kMailBaseAesst.Add(new MailBaseData { iID = 32, strTitle = "b" });
        // The mail list from message 350 is stored under DTI_MailAsset, keeping the server's order
        // 31, 32.
        ClientWorld.Deliver(350, kMails);
        Assert.Equal(new[] { 31, 32 }, PlayerData.Instance().GetDataObject<MailBaseAesst>(DataTypeIndex.DTI_MailAsset).kMailBaseAesst.ConvertAll(m => m.iID));

        SYSMailSystem kMail = Singleton<SYSMailSystem>.Instance();
        kMail.ReqGetDetailMailInfo(32);
        MailBaseData kDetail = new MailBaseData { iID = 32, strText = "gift" };
        kDetail.kAffixData.Add(new MailAffixData { bValid = 1, iType = 5, iNum = 100 });
        // Detail replies arrive as message 352 and are stored under DTI_MailDetailInfo.
        ClientWorld.Deliver(352, kDetail);
        // The arguments are mail 32 and attachment index 0, which come back as the event's
        // parameters [32, 0].
        kMail.ReqUseMailAffix(32, 0);
        // The same detail object is delivered again with bUsed set. The stored detail then shows
        // 1, so the second reply replaces the first.
        kDetail.kAffixData[0].bUsed = 1;
        ClientWorld.Deliver(352, kDetail);

        // Both requests go out as GameEvents, in the order the calls were made.
        List<GameEvent> kSent = Events(2);
        Assert.Equal(new[] { GameEvent.EVENT_REQ_MAIL_DETAIL, GameEvent.EVENT_REQ_MAIL_AFFIX }, kSent.ConvertAll(e => e.eventtype));
        Assert.Equal(new[] { 32, 0 }, kSent[1].intparam);
        MailBaseData kShown = PlayerData.Instance().GetDataObject<MailBaseData>(DataTypeIndex.DTI_MailDetailInfo);
        Assert.Equal(1, Assert.Single(kShown.kAffixData).bUsed);
    }

    [Fact]
    public void FriendListRequestsAndStrangersComeInAndRequestsAreAnswered()
    {
        FriendAesst kFriends = new FriendAesst();
        kFriends.kFriendAesst.Add(Friend(10, "Ann"));
        ClientWorld.Deliver(457, kFriends);
        FriendReqList kReqs = new FriendReqList();
        kReqs.kFriendReqList.Add(Friend(12, "Cy"));
        kReqs.kFriendReqList.Add(Friend(13, "Di"));
        // Pending requests (message 458) are kept apart from friends, so player 12 is not yet a
        // friend.
        ClientWorld.Deliver(458, kReqs);
        FriendReqList kStrangers = new FriendReqList();
        kStrangers.kFriendReqList.Add(new FriendData { iPlayerID = 20, iSkill = 3 });
        // Strangers from message 461 are stored under DTI_StrangerSkill, with their skill value
        // kept.
        ClientWorld.Deliver(461, kStrangers);
        SYSFriendSystem kSys = Singleton<SYSFriendSystem>.Instance();
        Assert.True(kSys.IsFriend(10));
        Assert.False(kSys.IsFriend(12));
        Assert.Equal(3, Assert.Single(PlayerData.Instance().GetDataObject<FriendReqList>(DataTypeIndex.DTI_StrangerSkill).kFriendReqList).iSkill);

        // Confirming and refusing each send one event whose first int is the player ID.
        kSys.ReqConfirmAddFriend(12);
        kSys.ReqRefuseFriend(13);
        List<GameEvent> kSent = Events(2);
        Assert.Equal(new[] { SYSFriendSystem.EVENT_CONFIRM_ADD_FRIEND, SYSFriendSystem.EVENT_REFUSE_FRIEND }, kSent.ConvertAll(e => e.eventtype));
        Assert.Equal(new[] { 12, 13 }, kSent.ConvertAll(e => e.intparam[0]));

        // The server's new friend list names the accepted player.
        kFriends.kFriendAesst.Add(Friend(12, "Cy"));
        // Friendship follows only the server's full list, delivered again here with player 12
        // added.
        ClientWorld.Deliver(457, kFriends);
        Assert.True(kSys.IsFriend(12));
    }

    [Fact]
    public void FriendRowSetAgainShowsTheNewFriendsCard()
    {
        // The two cards differ in quality, 3 and 5, so the outline sprite shows which friend the
        // portrait is drawn for.
        CSVCard.Instance().m_kItems[92001] = new CSVCard.Item { id = 92001, nQuality = 3 };
        CSVCard.Instance().m_kItems[92002] = new CSVCard.Item { id = 92002, nQuality = 5 };
        UIPortraitById kPortrait = new GameObject("UIPortrait_Prefab").AddComponent<UIPortraitById>();
        Widgets.Fill(kPortrait);
        kPortrait.m_kUIPortrait.m_kPortrait.AddComponent<UITexture>();
        kPortrait.m_kUIPortrait.m_kOutline.AddComponent<UISprite>();
        // The row builds its portrait from this registered prefab.
        EngineHost.RegisterPrefab("UI/UIPortrait_Prefab", kPortrait.gameObject);
        UIChatFriendItem kRow = SystemsWorld.Build<UIChatFriendItem>();
        FriendData kAnn = Friend(10, "Ann");
        kAnn.iCardID = 92001;
        FriendData kBo = Friend(11, "Bo");
        kBo.iCardID = 92002;

        kRow.SetData(kAnn);
        // A second SetData on the same row must show Bo's quality-5 frame, not Ann's.
        kRow.SetData(kBo);

        UIPortraitById kShown = kRow.GetComponentInChildren<UIPortraitById>();
        Assert.Equal("frame_5", kShown.m_kUIPortrait.m_kOutline.GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void RankingIsAskedSinceItsLastUpdateAndItsChampionBroadcastAndNoticesAreShown()
    {
        // Ranking row 1 holds the broadcast format "{0} leads".
        SystemsWorld.Table<CSVTopList>("1,Power,t,s,1,1,0,{0} leads,r,a,b,c,d");
        SYSRankingSystem kRank = Singleton<SYSRankingSystem>.Instance();
        // Before any reply the request carries [1, 0]. After the reply's updateDate of 500, the
        // next request carries [1, 500].
        kRank.RequestUpdate(1);
        SCTopList kTop = new SCTopList { topCsvID = 1, changed = true, updateDate = 500 };
        kTop.topItems.Add(new SCTopItem { rank = 1, playername = "Ann", maxZhanli = 900 });
        kTop.topItems.Add(new SCTopItem { rank = 2, playername = "Bo", maxZhanli = 700 });
        ClientWorld.Deliver((int)ProtocolType.SC_TOPLIST_ANS, kTop);
        kRank.RequestUpdate(1);

        List<GameEvent> kAsked = ClientWorld.Requests<GameEvent>(ProtocolType.CS_TOPLIST_QUERY, 2);
        Assert.Equal(new[] { 1, 0 }, kAsked[0].intparam);
        Assert.Equal(new[] { 1, 500 }, kAsked[1].intparam);
        List<List<string>> kRows = kRank.GetRankItems(1);
        // Each row is rendered as rank, player name, an empty column and the power value.
        Assert.Equal(new[] { "1", "Ann", string.Empty, "900" }, kRows[0]);
        Assert.Equal("Bo", kRows[1][1]);

        GameEvent kBroadcast = Event(SYSBroadcastSystem.EVENT_BROADCAST, 7005, 1);
        kBroadcast.strparam.Add("Ann");
        // The broadcast's string "Ann" fills the format of ranking row 1, giving "Ann leads". The
        // queue then holds nothing more to pop.
        ClientWorld.Deliver(SYSEventSystem.GAME_EVENT_MSG, kBroadcast);
        string strText = null;
        Assert.True(Singleton<SYSBroadcastSystem>.Instance().PopOneBroadcastText(ref strText));
        Assert.Equal("Ann leads", strText);
        Assert.False(Singleton<SYSBroadcastSystem>.Instance().PopOneBroadcastText(ref strText));

        EngineHost.RegisterPrefab("UI/UI_NOTICE_Prefab", SystemsWorld.Build<UINotice>().gameObject);
        GameEvent kNotice = Event(EventType.GE_RECIEVE_NOTICE);
        kNotice.strparam.Add("maintenance at noon");
        ClientWorld.Deliver(SYSEventSystem.GAME_EVENT_MSG, kNotice);
        // The registered template is itself a UINotice, so the shown notice is picked out by
        // Unity's "(Clone)" suffix on instantiated objects.
        UINotice kShown = Array.Find(UnityEngine.Object.FindObjectsOfType<UINotice>(), n => n.name.EndsWith("(Clone)"));
        Assert.Equal("maintenance at noon", kShown.m_kLabelNotice.text);
    }

    [Fact]
    public void RandomNamesAreMadeFromTheNameTable()
    {
        // A single name row: Li, Bo, Mei.
        SystemsWorld.Table<CSVName>("1,Li,Bo,Mei");
        SYSNameSystem.Instance().Init();

        SdkDataBase kSdk = Singleton<SdkInterface>.Instance().Data;
        // The SDK language is shared state, so it is saved and then restored in finally even when
        // an assertion fails.
        RegionLanguage eLanguage = kSdk.Language;
        try
        {
            // English names start with a surname; Korean ones are the given name alone.
            kSdk.Language = RegionLanguage.English;
            // Under English, argument 1 gives "LiBo" and 3 gives "LiMei". Under Korean, 2 gives
            // "Bo".
            Assert.Equal("LiBo", SYSNameSystem.Instance().GetRandomName(1));
            Assert.Equal("LiMei", SYSNameSystem.Instance().GetRandomName(3));
            kSdk.Language = RegionLanguage.Korean;
            Assert.Equal("Bo", SYSNameSystem.Instance().GetRandomName(2));
        }
        finally
        {
            kSdk.Language = eLanguage;
        }
    }
}

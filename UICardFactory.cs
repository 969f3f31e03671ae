/*
 * Static helpers that load a card-related UI prefab by resource path and return one component from
 * the loaded object. The lottery item is loaded through LoadUIResources and initialised before it
 * is returned. Every other helper uses SyncLoadResource and returns the component as found. The
 * big card, small card and portrait prefabs each serve two component types, so the prefab must
 * carry the requested one, or GetComponent yields null.
 */
using UnityEngine;

public class UICardFactory
{
    /// <summary>
    /// singlecard is passed straight to UILotteryShow.Init.
    /// </summary>
    public static UILotteryShow GetUILotteryCardItem(bool singlecard = false)
    {
        GameObject go = ResourceMgr.LoadUIResources("UI/UI_LotteryCard_Prefab");
        UILotteryShow ret = go.GetComponent<UILotteryShow>();
        ret.Init(singlecard);
        return ret;
    }

    public static UIPlayerCard GetUIPlayerCard()
    {
        GameObject kGo = ResourceMgr.SyncLoadResource("UI/UIBigCard_Prefab");
        UIPlayerCard kBigCard = kGo.GetComponent<UIPlayerCard>();
        return kBigCard;
    }

    public static UIRemoteCard GetUIRemoteCard()
    {
        GameObject kGo = ResourceMgr.SyncLoadResource("UI/UIBigCard_Prefab");
        UIRemoteCard kBigCard = kGo.GetComponent<UIRemoteCard>();
        return kBigCard;
    }

    public static UISmallCardByGuid GetUISmallCardByGuid()
    {
        GameObject kGo = ResourceMgr.SyncLoadResource("UI/UISmallCard_Prefab");
        UISmallCardByGuid kSmallCard = kGo.GetComponent<UISmallCardByGuid>();
        return kSmallCard;
    }

    public static UISmallCardById GetUISmallCardById()
    {
        GameObject kGo = ResourceMgr.SyncLoadResource("UI/UISmallCard_Prefab");
        UISmallCardById kSmallCard = kGo.GetComponent<UISmallCardById>();
        return kSmallCard;
    }

    public static UIPortraitByGuid GetUIPortraitByGuid()
    {
        GameObject kGo = ResourceMgr.SyncLoadResource("UI/UIPortrait_Prefab");
        UIPortraitByGuid kSmallCard = kGo.GetComponent<UIPortraitByGuid>();
        return kSmallCard;
    }

    public static UIPortraitById GetUIPortraitById()
    {
        GameObject kGo = ResourceMgr.SyncLoadResource("UI/UIPortrait_Prefab");
        UIPortraitById kSmallCard = kGo.GetComponent<UIPortraitById>();
        return kSmallCard;
    }
}

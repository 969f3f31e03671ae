/*
 * Turns a player card view into a toggle in a shared multi-selection of card GUIDs. The list is
 * static, so every instance adds to and reads the same selection, which lasts until ClearSelected
 * is called. Each click flips the card's membership, tells ancestors about quality 4 and 5
 * changes, broadcasts MN_CardSelectChange and redraws the checkbox.
 */
using UnityEngine;
using System.Collections.Generic;

// 卡牌选择
public class UISelectItemCard : MonoBehaviour
{
    /// <summary>
    /// Each GUID appears at most once, because a click adds a GUID only when it is not already
    /// present. GetSelectedList hands out this list itself, so callers see later changes.
    /// </summary>
    private static List<int> kSelectedList = new List<int>();

    public static List<int> GetSelectedList()
    {
        return kSelectedList;
    }

    public static void ClearSelected()
    {
        kSelectedList.Clear(); 
    }
    
    void Start()
    {
        UICard card = gameObject.GetComponent<UICard>();
        UIPlayerCard playerCard = gameObject.GetComponent<UIPlayerCard>();
        // Without a card or an enabled player card, this component disables itself and stops here,
        // so the checkbox stays hidden.
        if (card == null || playerCard == null || playerCard.enabled == false)
        {
            this.enabled = false;
            return;
        }
        card.m_kCheckBox.SetActive(true);
        updateCheckState();
    }


    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable keeps exactly one handler while the
    /// component is enabled. When Start disables the component, the handler is removed again.
    /// </summary>
    void OnEnable()
    {
        UIEventListener.Get(gameObject).onClick += OnCardClick;
    }

    void OnDisable()
    {
        UIEventListener.Get(gameObject).onClick -= OnCardClick;
    }

    private void updateCheckState()
    {
        UICard card = gameObject.GetComponent<UICard>();
        if (card == null)
        {
            return;
        }
        UIPlayerCard playerCard = gameObject.GetComponent<UIPlayerCard>();
        if (playerCard == null)
        {
            return;
        }
        int guid = playerCard.GetGuid();
        Card cardData = SYSCardSystem.Instance().FindOneCard(guid);
        if (cardData == null)
        {
            return;
        }
        // The checkmark mirrors membership in the shared list, so cards rebuilt later show earlier
        // selections.
        if (kSelectedList.Contains(guid))
        {
            card.m_kCheckSpr.spriteName = UICard.strChecked;
        }
        else
        {
            card.m_kCheckSpr.spriteName = UICard.strUncheck;
        }
    }


    private void OnCardClick(GameObject kGo)
    {

    	UIPlayerCard playerCard = gameObject.GetComponent<UIPlayerCard>();
		if (playerCard == null)
		{
			return;
		}
		int guid = playerCard.GetGuid();
		Card cardData = SYSCardSystem.Instance().FindOneCard(guid);
		if (cardData == null)
		{
			return;
		}
		CSVCard.Item csvCard = CSVCard.Instance().GetItem(cardData.GetCsvId());
	
        if (kSelectedList.Contains(guid))
        {
            kSelectedList.Remove(guid);

            // Ancestors keep counts of quality 4 and 5 picks through SendMessageUpwards. Each
            // removal sends the matching Remove message so the counts stay paired with the list.
            if (csvCard.nQuality == 4)
			{
				SendMessageUpwards("RemoveSelectedGoldCardNum");
			}
			if (csvCard.nQuality == 5)
			{
				SendMessageUpwards("RemoveSelectedDiamondCardNum");
			}
        }
        else
        {
        	// The select sound plays only when a card is added, not when it is removed.
        	AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_WIDGET, "UIAudio/Select", false, 1.0f);
            kSelectedList.Add(guid);

            if (csvCard.nQuality == 4)
			{
				SendMessageUpwards("AddSelectedGoldCardNum");
			}
			if (csvCard.nQuality == 5)
			{
				SendMessageUpwards("AddSelectedDiamondCardNum");
			}			
        }
        
        MessageHelper.Broadcast(MessageName.MN_CardSelectChange); 

        // Redraws only this card's checkmark; other views react to the broadcast.
        updateCheckState();
    }    
}

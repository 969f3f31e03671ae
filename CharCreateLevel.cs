/*
 * Loads the character-creation UI prefab only while the player has no avatar ID (INVALID_CHARID),
 * and for CR_Japanese reports level loading as complete through a broadcast message.
 */
using UnityEngine;

public class CharCreateLevel : MonoBehaviour 
{
	// Use this for initialization
    private void Start()
    {
        if (PlayerData.Instance().GetCharAvatarID() == SanguoDef.INVALID_CHARID)
        {
            ResourceMgr.LoadUIResources(@"UI/UI_CHAR_CREATE_Prefab");        
        }
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            MessageHelper.Broadcast<float>(MessageName.MN_LevelLoadedPercent, 1.0f);
        }
    }

	// Update is called once per frame
    private void Update()
    {
	
	}
}

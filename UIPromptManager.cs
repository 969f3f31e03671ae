using UnityEngine;

/// <summary>
/// Puts a notice mark (UIPrompt) on a button, loading the mark the first time it is shown.
/// </summary>
public class UIPromptManager
{
    private const string PROMPT_PREFAB = "UI/UI_Prompt_Prefab";

    public static void BindPrompt(GameObject kBtn, bool bShow)
    {
        if (kBtn == null)
        {
            return;
        }

        // The mark hides itself, so the search takes inactive children too.
        UIPrompt[] kPrompts = kBtn.GetComponentsInChildren<UIPrompt>(true);
        UIPrompt kPrompt = kPrompts.Length > 0 ? kPrompts[0] : null;
        if (kPrompt == null)
        {
            if (!bShow)
            {
                return;
            }
            GameObject kObj = ResourceMgr.LoadUIResources(PROMPT_PREFAB);
            if (kObj == null)
            {
                return;
            }
            UIManager.AddChild(kBtn, kObj);
            kPrompt = kObj.GetComponent<UIPrompt>();
        }

        kPrompt.SetData(bShow);
    }
}

/*
 * Forwards drags on a featured shop card to its parent shop, which then stops auto-scrolling and
 * restarts its idle wait.
 */
using UnityEngine;


public class UICardShopCardItem : MonoBehaviour {
    /// <summary>
    /// Only state this component holds, set through SetParent.
    /// </summary>
    UICardShop m_kParent;
    void Start()
    {
        
    }

    void Update()
    {
    }


    public void SetCardShopID(int id)
    {
    }

    public void SetParent(UICardShop parent)
    {
        m_kParent = parent;
    }

    void OnClick()
    {
    }


    void OnDrag(Vector2 delta)
    {
        // SetParent must run first or this throws.
        m_kParent.OnDragged();
    }



 }

/*
 * Empty component whose constructor and SetCardDetail both do nothing.
 */
using UnityEngine;

public class UICardDetailAttItem : MonoBehaviour
{
    public UICardDetailAttItem()
    {

    }

    public void SetCardDetail()
    {

    }
}

using UnityEngine;

/// <summary>
/// The small card view of one of the player's cards, by guid.
/// </summary>
public class UISmallCardByGuid : MonoBehaviour
{
}

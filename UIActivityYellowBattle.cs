using UnityEngine;

/// <summary>
/// 黄巾起义活动界面
/// </summary>
public class UIActivityYellowBattle : MonoBehaviour
{
    /// <summary>
    /// Function
    /// </summary>
	void Start ()
    {
	
	}
	
    void Update()
    {

    }
}

/*
 * Exposes a static Instance accessor over a private static field; Start and Update are empty.
 */
using UnityEngine;
public class UIXuzhang : MonoBehaviour
{
    static private UIXuzhang m_kXuzhang = null;
    static public UIXuzhang Instance()
    {
        return m_kXuzhang;
    }

    void Start()
    {

    }

    void Update()
    {

    }
}

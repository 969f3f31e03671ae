/*
 * Each frame, shows or hides an assigned child object based on how close this object's world
 * position is to a fixed target point along X and/or Y.
 */
using UnityEngine;

public class ItemHide : MonoBehaviour
{
    public GameObject m_kChild;
    public Vector3 tagert;
    //距离小于m_fRang时候显示子物体
    public bool m_bCheckX;
    public float m_fRangX;
    public bool m_bCheckY;
    public float m_fRangY;

    // Use this for initialization
    void Start()
    {
    }

    public void SetChild(GameObject kGo)
    {
        m_kChild = kGo;
    }

    // Update is called once per frame
    void Update()
    {
        if (m_kChild == null)
        {
            return;
        }

        if (m_bCheckX)
        {
            float dis = UnityEngine.Mathf.Abs(this.gameObject.transform.position.x - tagert.x);
            // The comparison is strict, so a distance exactly equal to the range hides the child.
            if (dis < m_fRangX)
            {
                m_kChild.SetActive(true);
            }
            else
            {
                m_kChild.SetActive(false);
            }
        }

        // When both checks are on, this Y result runs last and overwrites the X result.
        if (m_bCheckY)
        {
            float dis = UnityEngine.Mathf.Abs(this.gameObject.transform.position.y - tagert.y);
            if (dis < m_fRangY)
            {
                m_kChild.SetActive(true);
            }
            else
            {
                m_kChild.SetActive(false);
            }
        }
    }
}

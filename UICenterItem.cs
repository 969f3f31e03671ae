/*
 * Centers an icon and its label horizontally. The label is placed right of the icon, and the whole
 * object moves left by half their combined width, with the label counted as at least 10 wide.
 * Example: icon 40 and label 30 give a total of 70, so x becomes -35.
 */
using UnityEngine;

public class UICenterItem : MonoBehaviour
{

    public UITexture m_kIcon;

    public UILabel m_kLab;

    float offset;
	// Use this for initialization
	void Start () {

        m_kLab.transform.localPosition = new Vector3(m_kIcon.transform.localScale.x + offset , -4 , 0);
        float labWeight = m_kLab.transform.localScale.x * NGUIMath.CalculateRelativeWidgetBounds(m_kLab.transform).size.x;
        if (labWeight <= 10)
            labWeight = 10;
        float total = m_kIcon.transform.localScale.x + labWeight + offset;
        gameObject.transform.localPosition = new Vector3(-total / 2, gameObject.transform.localPosition.y ,gameObject.transform.localPosition.z);
	}

    void OnEnable()
    {
    }
	// Update is called once per frame
	void Update () {
	
	}
}

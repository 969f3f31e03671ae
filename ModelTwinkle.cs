/*
 * Tints the first child skinned mesh's _Color every frame with the colour from SetColor, which
 * stays zeroed until it is set.
 */
using UnityEngine;

public class ModelTwinkle : MonoBehaviour 
{
    SkinnedMeshRenderer m_kRenderer;

    Color m_kColor;
    float m_fTimeTick;

    public void SetColor( Color kColor )
    {
        m_kColor = kColor;
    }

	void Start () 
    {
        m_kRenderer = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (null != m_kRenderer)
        {
            m_fTimeTick += Time.deltaTime;

            Color kColor = m_kColor;
	        // Once more than 0.33 s has built up, that single frame gets each channel raised by up
	        // to 0.2 and the timer resets, so each flash lasts one frame. kColor is a struct copy,
	        // so m_kColor itself never changes.
	        if(m_fTimeTick > 0.33f)
	        {
	            kColor.r = kColor.r + Random.Range(0.0f, 0.2f);
	            kColor.g = kColor.g + Random.Range(0.0f, 0.2f);
	            kColor.b = kColor.b + Random.Range(0.0f, 0.2f);
	
	            m_fTimeTick = 0;
	        }
            m_kRenderer.material.SetColor("_Color", kColor);
        }
        else
        {
            Debug.LogWarning("has no renderer!");
        }
	}
}

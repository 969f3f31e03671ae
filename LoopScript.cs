using UnityEngine;

/// <summary>
/// Every LoopTime seconds it turns its object off and on, which reruns OnDisable and OnEnable on
/// its components.
/// </summary>
public class LoopScript : MonoBehaviour {
    public float LoopTime = 5.0f;
    private float m_fTmpTime = 0.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (gameObject.activeSelf == true)
        {
            m_fTmpTime += Time.deltaTime;
            if (m_fTmpTime >= LoopTime)
            {
                gameObject.SetActive(false);
                gameObject.SetActive(true);
                m_fTmpTime = 0.0f;
            }
        }
	}
}

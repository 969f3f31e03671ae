/*
 * Adds a capsule collider to an NPC object and sizes it in world units whatever the object's
 * scale. It is made 3.5 times taller when the NPC's table row has nFunction other than -1.
 */
using UnityEngine;


public class CP_ConversationNpc : MonoBehaviour
{
    public int m_nNpcId = 0;

    private void Awake()
    {
        CapsuleCollider kCollider = gameObject.AddComponent<CapsuleCollider>();
        // Dividing by the x scale cancels the object's scale. At scale 2 the radius is set to
        // 0.25, which is 0.5 in world space.
        float scale = 1.0f / gameObject.transform.localScale.x;
        kCollider.radius = 0.5f * scale;
        kCollider.height = 1.7f * scale;
        kCollider.center = new Vector3(0, 0.9f * scale, 0);

        CSVNPC.Item csvNpc = CSVNPC.Instance().GetItem(m_nNpcId);
        if (csvNpc == null)
        {
            return;
        }

        if (csvNpc.nFunction != -1)
        {
            kCollider.height *= 3.5f;
        }
    }
	
    void Start () 
    {

	}
	
    void Update () 
    {
	
	}
}

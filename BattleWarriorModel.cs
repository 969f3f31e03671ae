/*
 * Attaches per-type animation helpers to a warrior model: it switches the mesh animation prefab
 * when one is assigned and adds frame-event components for archers, towers and turrets.
 */
using UnityEngine;

public class BattleWarriorModel : MonoBehaviour
{
    public MeshAnimation m_kMeshAnimation;

    public MeshAnimation GetMeshAnimation()
	{
		return m_kMeshAnimation ;
	}

    public void SetMilitype( EMiliType eMilitype )
    {
        if ( m_kMeshAnimation != null )
            m_kMeshAnimation.SetPrefab( eMilitype );

		// 弓兵列阵计算动画帧事件
		if(eMilitype == EMiliType.MT_GongBing)
		{
			// Each call adds a new component, so calling SetMilitype again on the same object
			// stacks another one.
			GongAnimEvent t_hGongAnimEvent = gameObject.AddComponent<GongAnimEvent>();
			t_hGongAnimEvent.m_nArrowCount = 1;
		}
        // 箭塔列阵计算动画帧事件
        else if (eMilitype == EMiliType.MT_Tower)
        {
            GongAnimEvent t_hGongAnimEvent = gameObject.AddComponent<GongAnimEvent>();
            t_hGongAnimEvent.m_nArrowCount = 10;
            t_hGongAnimEvent.Pause();
        }
        // 箭塔动画事件
        else if (eMilitype == EMiliType.MT_Turret)
        {
            gameObject.AddComponent<TurretAnim>();
        }
    }
}

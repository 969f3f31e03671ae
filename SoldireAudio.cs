using UnityEngine;

public class SoldireAudio : MonoBehaviour 
{
    /// <summary>
    /// The order of the values is a priority: a higher value cuts off a sound that is playing, a
    /// lower one waits until it stops.
    /// </summary>
    public enum AudioType
    {
        AT_BOW = 0,     //弓
        AT_SPEAR_MOVE ,  //枪兵 移动
        AT_SPEAR_STRIKE ,//枪兵多人攻击		
        AT_SPEAR_FIGHTING ,//枪兵战斗
        AT_CAVALRY_MOVE ,  //骑兵 移动
        AT_CAVALRY_STRIKE ,//骑兵多人攻击	
        AT_SPEAR_QIANGJI ,//攻城车，大象等塔攻击
        AT_Tower ,         //塔攻击
        AT_COUNT    	
    }

    AudioType m_curAudio;
    /// <summary>
    /// Filled in the inspector, one clip per AudioType, indexed by the enum value.
    /// </summary>
    public AudioClip[] m_kAudioArray = new AudioClip[(int)(AudioType.AT_COUNT)];

	// Use this for initialization
	void Start () 
    {
	}


	// Update is called once per frame
	void Update () {
	
	}

    public void PlaySound(AudioType eType)
    {
        // A higher-priority sound always interrupts; others play only once the source is silent.
        // m_curAudio stays at the last sound played even after it ends, so only a higher value can
        // interrupt.
        if (eType > m_curAudio )
        {
            audio.clip = m_kAudioArray[(int)eType];
            audio.Play();
            m_curAudio = eType;
        }
        else if(!audio.isPlaying)
        {
            audio.clip = m_kAudioArray[(int)eType];
            audio.Play();
            m_curAudio = eType;
        }
    }
	

}

/*
 * Drives the battle scene's audio through the AudioPlayer singleton. Start fills the clip paths
 * and silences the scene-music channel. Play runs a timed intro coroutine that ends by handing
 * that channel to a looping battle track. The other public methods trigger one-shot voices,
 * weather sounds or the victory tune on demand. Play should follow Start, because the coroutine
 * reads the paths that _init sets.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class BattlefieldAudioLogic : MonoBehaviour 
{
    private string m_strEcrWord;
    private string m_strEcrBG;
    private string m_strEcrCheer;
    private string m_strBattleBG;
    private string m_strBattleVictory;

	void Start () 
    {
        _init();
        
        //关闭场景背景音乐
        AudioPlayer.Instance().Stop( AUDIO_TYPE.AT_SCENE_BGM );
	}

    private void _init()
    {
        // Random.Range with int arguments excludes the upper bound, so the voice suffix is one of
        // 1 to 4, picked once per scene start rather than per playback.
        m_strEcrWord = "Audio/battlefield/encourage/char" + PlayerData.Instance().GetCharAvatarID() + "e" + UnityEngine.Random.Range(1, 5);
        m_strEcrBG = "battlefield/encourage/eMusic";
        m_strEcrCheer = "battlefield/encourage/cheer1";
        
        // Alternates between two tracks by level parity: level 3 gives 3%2+1 = 2, so "btm2", and
        // level 4 gives "btm1". A negative odd level gives -1+1 = 0, which Mathf.Max raises to 1.
        int nIdx = Mathf.Max(Singleton<GameGlobalData>.Instance().GetSelectedLevel()%2+1,1);
        m_strBattleBG = "battlefield/bgm/btm" + nIdx;
        m_strBattleVictory = "battlefield/victory";
    }
	
	// Update is called once per frame
	void Update () 
    {

	}

    IEnumerator _playAudio()
    {
        //加载战斗音乐
        AudioPlayer.Instance().Load( m_strBattleBG );
        
        //播放鼓舞音乐
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_SCENE_BGM, m_strEcrBG, false, 0.5f);
        // The waits add up to 0.8 + 2.5 + 1.5 + 1.5 = 6.3 seconds from Play until the battle track
        // starts.
        yield return new WaitForSeconds(0.8f);

        //旁白
        AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_Encourage, m_strEcrWord, false, 0.8f,
                                            "battlefield/encourage/char" + PlayerData.Instance().GetCharAvatarID() + "e0");
        yield return new WaitForSeconds(2.5f);
        
        //欢呼声
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_SPEECH, m_strEcrCheer, false, 1f);
        yield return new WaitForSeconds(1.5f);

        //战斗开始
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_NPC, @"battlefield/battlestart", false, 1f);
        yield return new WaitForSeconds(1.5f); //战斗开始语音的时间

        // Reuses the scene-music channel that the intro music played on, this time looping.
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_SCENE_BGM, m_strBattleBG, true, 1f);        

        // The intro clips are released only after the battle track has taken over the channel.
        AudioPlayer.Instance().Release( m_strEcrBG );
        AudioPlayer.Instance().Release( m_strEcrWord );
        AudioPlayer.Instance().Release( m_strEcrCheer );
    }

    public void Play()
    {
        StartCoroutine( _playAudio() );
    }

    public void PlaySkill(int nWarriorGID)
    {
        // 播放技能音效
        Warrior warrior = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(nWarriorGID);
        // An unknown global ID gives no warrior, so nothing plays; PlayDeath uses the same lookup
        // and guard.
        if (warrior != null)
        {
            string skillAudio = CSVUtility.GetWarriorSkillCastVoice(
                warrior.GetCSVID());
            AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_NPC, skillAudio, false, 1f);
        }
    }

    public void PlayWeather(int nType)
    {
        CSVWeatherAudio.Item audioItem = CSVWeatherAudio.Instance().GetItem(nType);
        // A weather type missing from the table plays nothing; StopWeather silences the whole
        // weather channel.
        if(audioItem != null)
        {
            AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_Weather, audioItem.strAudio, false, 1f);
        }        
    }

    public void StopWeather()
    {
        AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_Weather);
    }

    public void PlayDeath(int nWarriorGID)
    {
        // 播放死亡音效
        Warrior warrior = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(nWarriorGID);
        if (warrior != null)
        {
            string deathAudio = CSVUtility.GetWarriorDeathVoice(warrior.GetCSVID());
            AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_NPC, deathAudio, false, 1f);            
        } 
    }

	public void PlayVictory(){
		// Stopping the scene channel ends the looping battle track before the victory tune plays
		// once on the UI music channel.
		AudioPlayer.Instance().Stop( AUDIO_TYPE.AT_SCENE_BGM );
		AudioPlayer.Instance ().Play( AUDIO_TYPE.AT_UI_BGM,m_strBattleVictory, false, 1f);
	}
}

/*
 * Polls the logic layer's weather ID each frame and acts only on a change. ID 0 clears the
 * weather, and any other ID plays the table's weather type with a matching audio clip.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleWeatherManager : MonoBehaviour
{
    private int m_nWeatherID;

    void Start()
    {
    }

    void Update()
    {
        int nWeatherID = LogicDllInterface.GetWeatherID();
        if( nWeatherID == this.m_nWeatherID ) return;

        if( nWeatherID == 0 )
        {
            Game.Instance().GetBattlefield().WeatherMgr.Play( WeatherManager.WeatherType.None, string.Empty );
        }
        else if( nWeatherID != this.m_nWeatherID )
        {
            CSVBattleWeather.Item battleWeatherItem = CSVBattleWeather.Instance().GetItem( nWeatherID );
            if( battleWeatherItem != null )
            {
                string strAudioName = string.Empty;
                foreach( KeyValuePair<int, CSVWeatherAudio.Item> item in CSVWeatherAudio.Instance().m_kItems )
                {
                    CSVWeatherAudio.Item audioItem = item.Value;
                    // There is no break, so when several audio rows match type and level, the last
                    // one iterated wins; no match leaves an empty name.
                    if( battleWeatherItem.nType == audioItem.nType && battleWeatherItem.nLevel == audioItem.nLevel )
                        strAudioName = audioItem.strAudio;
                }

                Game.Instance().GetBattlefield().WeatherMgr.Play( ( WeatherManager.WeatherType )battleWeatherItem.nType, strAudioName );
            }
        }

        // The ID is stored even when the table row is missing, so an unknown ID is not retried
        // until it changes.
        this.m_nWeatherID = nWeatherID;
    }
}

/*
 * Loops idle animations on this object: each pass plays "idle0", or "idle1" with a 15% chance,
 * crossfades to it, waits one clip length and then starts the next pass.
 */
using System.Collections;
using UnityEngine;

public class NPCPlayIdle : MonoBehaviour 
{
    public NPCPlayIdle() : base()
    {

    }

	void Start() 
    {
        StartCoroutine(PlayIdle());
	}

    IEnumerator PlayIdle() 
    {
        string strAnim = "idle0";
        if (Random.value < 0.15f) strAnim = "idle1";
        float fLength = animation.GetClip(strAnim).length;
        animation.CrossFade(strAnim);

        yield return new WaitForSeconds(fLength);

        StartCoroutine(PlayIdle());
    }


}

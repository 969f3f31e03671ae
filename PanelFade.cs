/*
 * Fades the UITexture on this object in or out at four alpha units per second, so a full fade
 * takes about a quarter second. SetTextureAlpha sets the starting alpha and the direction, Update
 * steps alpha each frame, and a finished fade-out deactivates the object.
 */
using UnityEngine;

public class PanelFade : MonoBehaviour {
	
    public bool _opening = false;
    public bool _closing = false;

	void Start () 
    {
	}
	
	 void Update () 
    {
        if (_opening)
        {
            gameObject.transform.GetComponent<UITexture>().alpha += Time.deltaTime * 4;
            if (gameObject.transform.GetComponent<UITexture>().alpha >= 1)
            {
                _opening = false;
            }
	    }
        if (_closing)
        {
            gameObject.transform.GetComponent<UITexture>().alpha -= Time.deltaTime * 4;
            if (gameObject.transform.GetComponent<UITexture>().alpha <= 0)
            {
                _closing = false;
                // Deactivation also stops Update, so the object must be activated again before a
                // fade-in started by SetTextureAlpha(true) can advance.
                gameObject.SetActive(false); 
            }
        }
    }

    public void SetTextureAlpha(bool flag) 
    {
        //true表示想打开

        if (flag) 
        {
            gameObject.transform.GetComponent<UITexture>().alpha = 0;
            _opening = true;
            _closing = false;
        }
        else 
        {
            gameObject.transform.GetComponent<UITexture>().alpha = 1;
            _opening = false;
            _closing = true;
        }
    }
}

/*
 * On Awake, in play mode only, sets the attached UILabel's text to ConstString.Lan(nameInCSV).
 */
using UnityEngine;

[AddComponentMenu("I18n/LabelLocalizeMgr")]
[ExecuteInEditMode]
public class LabelLocalizeMgr : MonoBehaviour {

    public string nameInCSV;
	// Use this for initialization
	void Awake () {
        if (Application.isPlaying)
        {
            GetComponent<UILabel>().text = ConstString.Lan( nameInCSV );        
        }
	}
}

using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TransformData
{
    public bool isEnabled;
    public string language;
    public Vector3 position;
    public Vector3 rotation;
    public Vector3 scale;
}

[AddComponentMenu("I18n/TransformLocalizeMgr")]
[ExecuteInEditMode]
public class TransformLocalizeMgr : MonoBehaviour 
{
    /// <summary>
    /// Holds one entry per supported language, in SUPPORT_LANGUAGES order; entry 0 is the fallback.
    /// </summary>
    public List<TransformData> mTransformDataList;

    // the count of all lancuages that supported
    public const int SUPPORT_LANGUAGE_COUNT = 8;
    // seperate the language data 
    private const char _CONFIG_LANGUAGE_SEPARATOR = '|';
    private const char _CONFIG_VALUE_SEPARATOR = ',';
    private const int _DEFAULT_LANGUAGE_INDEX = 0;

    // all avaiable languages
    public static string[] SUPPORT_LANGUAGES =
    {
        "Simple Chinese",
        "Traditional Chinese",
        "Japanese",
        "Korean",
        "Thailand",
        "English",
        "CR_Japanese",
        "Vietnam"
    };
    
    // the components(as keys) which can be localized and their dependences(as values), 
    // the field shoule be empty string if the component has no depence
    public static Dictionary<string, string> 
        SUPPORT_COMPONENTS_AND_DEPENDENCES = new Dictionary<string,string>()
    {
        { "UITexture", string.Empty },
        { "UILabel", string.Empty },
        { "UISprite", string.Empty },
        { "BoxCollider", string.Empty }
    };

    // the component this monobehaviour depends
    public Component mRelatedComp;

	// Use this for initialization
    void Awake()
    {
        // The list is only created in the editor; in a player build it has to come from serialized
        // data.
        if (Application.isEditor)
        {
            if (null == mTransformDataList)
            {
                mTransformDataList = new List<TransformData>();
            }
        }
    }

	void Start () 
    {
        // based on the fact that there is not a component can contains 2 kind of supporeted components listened on above, 
        // use the next loop to firgure out what kind of supported component this object depends
        bool hasSupportedComponet = false;
        foreach(string supportedComponentName in SUPPORT_COMPONENTS_AND_DEPENDENCES.Keys)
        {
            // The last lookup is left in mRelatedComp even when no component passes the check.
            mRelatedComp = gameObject.GetComponent(supportedComponentName);
            if(mRelatedComp != null)
            {
                // if current component has no dependence, or its dependence component is exist
                if(SUPPORT_COMPONENTS_AND_DEPENDENCES[supportedComponentName] == string.Empty 
                    || gameObject.GetComponent(SUPPORT_COMPONENTS_AND_DEPENDENCES[supportedComponentName]) != null)
                {
                    hasSupportedComponet = true;
                    break;
                }
            }
        }

        if(!hasSupportedComponet)
        {
            Debug.LogError(
                string.Format("[Transform Localization] The binded game object {0} has no supported component, or the component's dependence component does not exist, MUST fix it!", gameObject.name));
            return;
        }

        if (Application.isEditor)
        {
            // Runs every time the component starts in the editor, but only fills the list with a
            // set of eight entries while it is still empty.
            if (mTransformDataList.Count == 0)
            {
                foreach (string language in SUPPORT_LANGUAGES)
                {
                    TransformData transformData = new TransformData();
                    transformData.language = language;
                    mTransformDataList.Add(transformData);
                }
            }

            if (mTransformDataList.Count > 0)
            {
                // Enables the fallback entry so there is at least one usable setting.
                mTransformDataList[0].isEnabled = true;
            }
        }

        if (Application.isPlaying)
        {
            ApplyTransformInfoToTexture();
        }
	}

    public void ApplyTransformInfoToTexture()
    {
        if (null == mRelatedComp)
        {
            Debug.LogError("[Transform Localization] Cannot find related component when try to set transform infos! gameObject is " + gameObject.name);
            return;
        }

        // Default when the SDK is absent or reports a language number outside 0 to 7.
        string curLanguage = SUPPORT_LANGUAGES[_DEFAULT_LANGUAGE_INDEX];
        if (Singleton<SdkInterface>.Instance() != null) 
        {
            int languageNum = (int)Singleton<SdkInterface>.Instance().Data.Language;
            if (languageNum < 0 || languageNum >= SUPPORT_LANGUAGE_COUNT)
            {
                Debug.LogError(@"[Transform Localization] SDK language is not support, 
                    check SUPPORT_LANGUAGES and SdkDefinitions::RegionLanguage definition! Now just use default language to workaround");
            }
            else
            {
                curLanguage = SUPPORT_LANGUAGES[languageNum];
            }
        }

        // if do not have any match current language, then use the first data as default (simple chinese)
        TransformData transformDataToUse = mTransformDataList[0];
        bool foundData = false;
        foreach(TransformData transformData in mTransformDataList)
        {
            if(transformData.language == curLanguage)
            {
                if (transformData.isEnabled)
                {
                    foundData = true;
                    transformDataToUse = transformData;
                }
                else
                {
                    Debug.Log(string.Format("[Transform Localization] component {0} has {1} settings, but has not been enabled, now use the simple chinese settings instead", mRelatedComp.name, curLanguage));
                }

                // Only the first entry with a matching language name is looked at, even if it is
                // disabled.
                break;
            }
        }
        
        if(!foundData)
        {
            Debug.Log(string.Format("[Transform Localization] component {0} has no {1} settings, now use the simple chinese settings instead", mRelatedComp.name, curLanguage));
            // Returns without touching the transform, so the object keeps its authored layout;
            // entry 0's values are not applied.
            return;
        }

        mRelatedComp.transform.localPosition = transformDataToUse.position;
        // The stored rotation is in Euler angles, in degrees.
        mRelatedComp.transform.localEulerAngles = transformDataToUse.rotation;
        mRelatedComp.transform.localScale = transformDataToUse.scale;
    }
    
}

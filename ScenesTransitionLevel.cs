using UnityEngine;

public class ScenesTransitionLevel : MonoBehaviour 
{
    /// <summary>
    /// The private constructor has no effect on Unity, which creates MonoBehaviours through
    /// AddComponent.
    /// </summary>
    private ScenesTransitionLevel()
    {
    }

    void awake()
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}
}

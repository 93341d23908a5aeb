using UnityEngine;

public class AnimationEvent : MonoBehaviour {
    
    [HideInInspector]
    public bool flag=false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Called from an animation event; needs an object tagged UMG with a UIManager, else it throws.
    /// </summary>
    public void AnimationEventPause()
    {
        GameObject.FindGameObjectWithTag("UMG").GetComponent<UIManager>().OnPaused();
    }

    public void CrashedPause()
    {
        Debug.Log("Function Called");
        // Stays frozen until something sets timeScale back.
        Time.timeScale = 0;
    }
    public void FinishStarEvent()
    {
    }
}

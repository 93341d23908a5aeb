/*
 * Wires its button to the UIManager on the "UMG" object: a click first passes the "PauseMenu"
 * animator to DisabledBoolAnimator, then calls OnResume.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ContinuScript : MonoBehaviour {

    public Animator pause;
    static UnityAction tm;
    // Use this for initialization
    void Start () {
        pause = GameObject.FindGameObjectWithTag("PauseMenu").GetComponent<Animator>();
        // Listeners run in the order they were added, so the animator call comes before the
        // resume.
        gameObject.GetComponent<Button>().onClick.AddListener(() => {
            GameObject.FindGameObjectWithTag("UMG").GetComponent<UIManager>().DisabledBoolAnimator(pause);
        });

        gameObject.GetComponent<Button>().onClick.AddListener(() =>
        {
            GameObject.FindGameObjectWithTag("UMG").GetComponent<UIManager>().OnResume();
        });
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

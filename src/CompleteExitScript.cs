using UnityEngine;
using UnityEngine.UI;
public class CompleteExitScript : MonoBehaviour {
    // Use this for initialization
    void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(completeTap);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void completeTap()
    {
        print("Application Quit");
        // Ignored in the editor; the log line shows the tap arrived.
        Application.Quit();
    }
}

/*
 * Keeps the game paused until the Go button is clicked, then hides the start screen, shows the
 * gameplay panels and resumes time. Update fills unset canvas and panel references, which CLickGo
 * needs, and CLickGo sets the static CanvasTask flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoButtonScript : MonoBehaviour {

	public GameObject[] disablePannel;
	public GameObject CanvasReference;
	public GameObject PannelBG;
	public static bool CanvasTask;
	// Use this for initialization
	void Start () {
		CanvasTask = false;
		Time.timeScale = 0;
		gameObject.GetComponent<Button>().onClick.AddListener(CLickGo);
	}
	// Update is called once per frame
	void Update () {
		if (CanvasReference == null) {
			CanvasReference = GameObject.FindGameObjectWithTag ("Canvas");
		}
		if (disablePannel [0] == null) {
			// Takes the canvas's first three children in order, so the array needs at least three
			// slots and the canvas at least three children.
			for (int i = 0; i <= 2; i++) {
				disablePannel [i] = CanvasReference.transform.GetChild (i).gameObject;
			}
		}
	}
	public void CLickGo(){
		CanvasTask = true;
		Debug.Log (" Go CLick Received");
		PlayerPrefs.SetInt ("DoubleCoins", 0);
		PannelBG.SetActive (false);
		gameObject.transform.parent.gameObject.SetActive (false);
		foreach (GameObject go in disablePannel) {
			go.SetActive (true);
		}
		Time.timeScale = 1;
	}
}

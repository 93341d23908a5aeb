using UnityEngine;

public class DummyScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Erases all saved progress each time this object starts, then writes that to disk.
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.Save ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

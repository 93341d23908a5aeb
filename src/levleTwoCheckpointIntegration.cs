using UnityEngine;
using UnityEngine.UI;

public class levleTwoCheckpointIntegration : MonoBehaviour {

	public LevelTwoManager lvlinstance;
	public Image changIMG;
	public Sprite greenIMG;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(){
		// The index advances before the write, so checkpoints needs a slot past the current index.
		lvlinstance.currentCheckpointindex++;
		lvlinstance.checkpoints [lvlinstance.currentCheckpointindex] = transform;

		changIMG.sprite = greenIMG;
		// Disabling the trigger keeps this checkpoint from counting twice.
		gameObject.SetActive (false);
	}
}

using UnityEngine;

/// <summary>
/// At the finish it turns off the level manager and the controller, and locks both wheels from
/// rotating.
/// </summary>
public class FinshTrig : MonoBehaviour {

	// Use this for initialization
 public LevelTwoManager _inslvlMang;
 public AccordController _instInputMang;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter()
	{
		_inslvlMang.gameObject.SetActive(false);
		_instInputMang.gameObject.SetActive(false);
		_instInputMang.rearWheel.freezeRotation = true;
		_instInputMang.frontWheel.freezeRotation = true;
	}
}

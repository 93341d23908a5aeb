using UnityEngine;

/// <summary>
/// Holds trigger transforms and objects so level four can restore them.
/// </summary>
public class LevelFourTriggerProperties : MonoBehaviour {
	public Transform[] triggerOriginalTransforms;
	public GameObject[] triggerOriginalObjects;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

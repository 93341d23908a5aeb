using UnityEngine;

/// <summary>
/// Holds level six's transforms and objects so they can be restored.
/// </summary>
public class LevelSixTriggerProperties : MonoBehaviour {
	public Transform[] levelsixOriginalTransforms;
	public GameObject[] originalLevelObjects;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

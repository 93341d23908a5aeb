using UnityEngine;

/// <summary>
/// Holds inspector-assigned references only and has no behaviour of its own.
/// </summary>
public class TriggerProperties : MonoBehaviour {

	public Transform[] triggerPositions;
	public GameObject[] triggerObjects;
	public Collider[] triggerColliders;
	public Collider[] mines;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

/// <summary>
/// Spins the lamp about its local x axis at rotationSpeed degrees per second.
/// </summary>
public class LampRotationScript : MonoBehaviour {
 public Transform mainTransform;
 public float rotationSpeed = 12.0f;
	// Use this for initialization
	void Start () {
		mainTransform = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void FixedUpdate()
	{		
		// Called from FixedUpdate, where Time.deltaTime equals the fixed step, so the speed stays
		// per second.
		mainTransform.Rotate(rotationSpeed * Time.deltaTime,0f,0f);
	}
}

using UnityEngine;

public class RotationScript : MonoBehaviour 
{
	public Transform mainTransform;

	public float rotationSpeed = 12f;

	// Use this for initialization
	void Start () 
	{
		mainTransform = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void FixedUpdate()
	{
	    // Inside FixedUpdate deltaTime is the fixed step, so the default spins 12 degrees per
	    // second.
	    mainTransform.Rotate(0, rotationSpeed * Time.deltaTime, 0);
	}
}

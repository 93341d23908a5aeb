using UnityEngine;

public class SphereFall : MonoBehaviour 
{
	public Rigidbody barallels1;
	public Rigidbody barallels2;
	public Rigidbody barallels3;
	public Rigidbody barallels4;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Any collider releases all four bodies; nothing here turns gravity off again.
	/// </summary>
	void OnTriggerEnter(Collider other) 
	{
		barallels1.useGravity = true;
		barallels2.useGravity = true;
		barallels3.useGravity = true;
		barallels4.useGravity = true;
	}
}

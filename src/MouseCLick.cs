using UnityEngine;

public class MouseCLick : MonoBehaviour 
{
	public ParticleSystem psystem;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Fires only if this object has a Collider under the pointer.
	/// </summary>
	void OnMouseDown()
	{
		psystem.Play();
		Debug.Log("Click Received");
	}
}

using UnityEngine;

/// <summary>
/// Holds only a string set in the Inspector; it has no behaviour.
/// </summary>
public class SecondTag : MonoBehaviour 
{

	public string SecondaryTags;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}

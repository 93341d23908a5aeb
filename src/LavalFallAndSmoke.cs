using UnityEngine;

/// <summary>
/// The collision handler has an empty body, so touching this object has no effect.
/// </summary>
public class LavalFallAndSmoke : MonoBehaviour {

	public GameObject bikej;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter()
	{

	}
}

using UnityEngine;

public class ScreenCenter : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// Places this object at the screen centre, 8.889998 units in front of the main camera.
		transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2, Screen.height/2, 8.889998f));
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}

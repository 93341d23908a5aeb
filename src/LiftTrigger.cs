using UnityEngine;

/// <summary>
/// Raises lifttrans at 4.5 units per second after anything enters the trigger, until it reaches
/// checkY.
/// </summary>
public class LiftTrigger : MonoBehaviour 
{
	public bool translateUp;
	public Transform lifttrans;
	public float checkY;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(translateUp && lifttrans.position.y < checkY)
		{
			lifttrans.Translate(0, 4.5f*Time.deltaTime, 0, Space.World);
		}

		// Checked every frame, so the lift stops on the first frame at or above checkY.
		if(lifttrans.position.y >= checkY)
		{
			translateUp = false;
		}
	}

    void OnTriggerEnter() 
    {
    	translateUp = true;
    }
}

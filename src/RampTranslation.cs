/*
 * When any collider enters the trigger, moves objectTransform along world x at translationSpeed
 * per second until x is at or below checkX, which fits a negative speed.
 */
using UnityEngine;

public class RampTranslation : MonoBehaviour 
{
	public Transform objectTransform;
	public bool translationTrue;
	public float translationSpeed;
	public float checkX;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(translationTrue)
		{
			objectTransform.Translate(translationSpeed*Time.deltaTime,0,0,Space.World);
		}

		// The check runs after the move, so one step still happens if x is already past the limit
		// when triggered.
		if(objectTransform.position.x <= checkX)
		{
			translationTrue = false;
		}
	}

    void OnTriggerEnter()
    {
    	translationTrue = true;
    }
}

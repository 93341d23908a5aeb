/*
 * When any collider enters the trigger, moves objectTransform along world x at translationSpeed
 * per second until x reaches the negated checkX.
 */
using UnityEngine;

public class ScriptEffect : MonoBehaviour 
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

		// The limit is negated: checkX 5 stops the object once x is −5 or more.
		if(objectTransform.position.x >= -checkX)
		{
			translationTrue = false;
		}
	}

    void OnTriggerEnter()
    {
    	translationTrue = true;
    }
}

/*
 * Each frame, puts this transform at frontWheelTrans's position. While the AccordController
 * reports the bike grounded, it also spins the transform about z by the rear wheel's speed.
 */
using UnityEngine;

public class RearWheelRotationScript : MonoBehaviour 
{
	public Transform pTrans;

	public Rigidbody rearWheelObject;

	public AccordController _controllerInstance;

	public Transform frontWheelTrans;

	// Use this for initialization
	void Start () 
	{
		pTrans = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(_controllerInstance == null)
		{
			// The controller is looked up lazily, so it can be spawned after this object.
			_controllerInstance = FindObjectOfType<AccordController>();
		}

		pTrans.position = frontWheelTrans.position;

		if(!_controllerInstance.inAir)
		{
		    // Turns 2.7 degrees per unit of speed per frame, so at 10 units/s it turns −27 degrees
		    // each frame, depending on frame rate.
		    pTrans.Rotate(0,0, rearWheelObject.velocity.magnitude*-2.7f);
		}

		else
		{
		    pTrans.Rotate(0,0, 0);
		}
	}

	void FixedUpdate () 
	{

	}
}

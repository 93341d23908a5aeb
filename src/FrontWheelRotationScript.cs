/*
 * Each frame, puts this object at the front wheel's position and, while the controller is not
 * airborne, spins it about z by the rear wheel's speed.
 */
using UnityEngine;

public class FrontWheelRotationScript : MonoBehaviour {

	// Use this for initialization
	public Transform pTrans;
	public Rigidbody rearWheelObject;
	public AccordController _controllerInstance;
	public Transform  frontWheelTrans;
	void Start () {
		pTrans = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
		if(_controllerInstance ==  null)
		{
			_controllerInstance = FindObjectOfType<AccordController>();
		}
		pTrans.position = frontWheelTrans.position;
		if(!_controllerInstance.inAir)
		{

		
		// The angle is per frame and not scaled by time: a speed of 4 turns the wheel -6 degrees
		// each frame.
		pTrans.Rotate(0f,0f, rearWheelObject.velocity.magnitude * (-1.5f));
		}
		else
		{
			pTrans.Rotate(0f,0f,0f);
		}
	}
	void FixedUpdate()
	{
	}
}

/*
 * Pushes the bike while it is inside this trigger. Entering sets isFlowing, so each FixedUpdate
 * fetches the ConstantForce on AccordController's body. Staying sets windEffect, which writes
 * forceWnd to that force, and leaving zeroes it.
 */
using UnityEngine;

public class WIndScript : MonoBehaviour {

	public bool windEffect;
	public bool isFlowing;
	public GameObject iManager;
	public AccordController _instAccord;
	public ConstantForce _windForce;
	public Rigidbody bikeBody;
	public Vector3 forceWnd;

	// Use this for initialization
	void Start () {
		// iManager must carry an AccordController, whose body field supplies the bike's rigidbody.
		_instAccord = iManager.GetComponent<AccordController> ();
	}
	// Update is called once per frame
	void Update () {
	}

	void FixedUpdate(){
		if (isFlowing == true) {
			bikeBody = _instAccord.body;
			_windForce = bikeBody.gameObject.GetComponent<ConstantForce> ();
		}

		if (windEffect == true) {
			_windForce.force = forceWnd;
		}
	}

	void OnTriggerEnter(){
		isFlowing = true;
	}
	void OnTriggerExit(){
		windEffect = false;
		_windForce.force = Vector3.zero;
	}
	void OnTriggerStay(){
		windEffect = true;
	}
}

/*
 * Once anything enters this trigger, slides forwardRamp along its local x axis at rtrSpeed units
 * per second. This object deactivates when the ramp's world x reaches checkX or less.
 */
using UnityEngine;

public class ForwardMoveRamp : MonoBehaviour {
 public Transform forwardRamp;
 public float rtrSpeed = -8.0f;
 public bool isTranslating= false;
 public float checkX;
 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void FixedUpdate()
	{
		if(isTranslating)
		{
			forwardRamp.Translate(new Vector3(rtrSpeed * Time.fixedDeltaTime,0f,0f));
		}
		if(forwardRamp.position.x <= checkX)
		{
			isTranslating = false;
			gameObject.SetActive(false);
		}
	}
	void OnTriggerEnter()
	{
		isTranslating = true;
	}
	
}

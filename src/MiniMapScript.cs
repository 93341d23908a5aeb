/*
 * Moves a UI biker marker sideways in step with the motorcycle's x velocity. It adds a small step
 * each frame from its current position rather than mapping the bike's world position, and keeps
 * its y fixed.
 */
using UnityEngine;

public class MiniMapScript : MonoBehaviour 
{
	public Rigidbody mainMotorCycleBody;

	public GameObject BikerUI;

	public float normalizationfactor;
	public float yValue;

	// Use this for initialization
	void Start () 
	{
		// The Rigidbody is found at a fixed path: child 1 of the tagged object, then that child's
		// child 0.
		mainMotorCycleBody = GameObject.FindGameObjectWithTag("Motorcycle").transform.GetChild(1).GetChild(0).GetComponent<Rigidbody>();
		yValue = BikerUI.GetComponent<RectTransform>().anchoredPosition.y;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(mainMotorCycleBody != null)
		{
		// With normalizationfactor 2, velocity.x 10 and deltaTime 0.02, the marker moves 0.4 units
		// right this frame.
		BikerUI.GetComponent<RectTransform>().anchoredPosition = new Vector2(normalizationfactor * mainMotorCycleBody.velocity.x * Time.deltaTime + BikerUI.GetComponent<RectTransform>().anchoredPosition.x ,yValue);
		}
		else{
			// Re-finds the body each frame until it is found.
			mainMotorCycleBody = GameObject.FindGameObjectWithTag("Motorcycle").transform.GetChild(1).GetChild(0).GetComponent<Rigidbody>();
		}
	}
}

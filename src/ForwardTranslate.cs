/*
 * Once anything enters this trigger, moves mrTrans along its local x axis at translateSpeed units
 * per second. This object deactivates when mrTrans's world x reaches checkX or more.
 */
using UnityEngine;

public class ForwardTranslate : MonoBehaviour {

	// Use this for initialization
	public Transform mrTrans;
	private bool isTranslating = false;
	public float checkX;
	public float translateSpeed;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void FixedUpdate()
	{
		if(isTranslating)
		{
			mrTrans.Translate(new Vector3(translateSpeed * Time.fixedDeltaTime,0f,0f));
		}
		if(mrTrans.position.x >= checkX)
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

/*
 * Swaps this object's mesh material to _changeM while it touches something and restores the
 * material captured in Start when contact ends.
 */
using UnityEngine;

public class TransParencyScript : MonoBehaviour {

	public Transform _currentTransform;
	public MeshRenderer _currentRenderer;
	public Material _currentMaterial;
	public Material _changeM;



	// Use this for initialization
	void Start ()
	{
		_currentTransform = GetComponent<Transform> ();
		_currentRenderer = _currentTransform.gameObject.GetComponent<MeshRenderer> ();
		// Keeps the material in use at Start so OnCollisionExit can put it back.
		_currentMaterial = _currentRenderer.material;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnCollisionEnter(){
		_currentRenderer.material = _changeM;
	}

	void OnCollisionStay(){
		_currentRenderer.material = _changeM;
	}

	void OnCollisionExit(){
		_currentRenderer.material = _currentMaterial;
	}
}

using UnityEngine;

public class SeeSawTrigger : MonoBehaviour 
{
	public GameObject sphereFall;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

    void OnTriggerEnter()
    {
    	sphereFall.GetComponent<Rigidbody>().useGravity = true;

    	// Deactivating itself makes this a one-time trigger after the sphere's gravity is on.
    	gameObject.SetActive(false);
    }
}

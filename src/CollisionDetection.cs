using UnityEngine;

/// <summary>
/// On each wheel: grounded from the moment it touches something until it leaves it.
/// </summary>
public class CollisionDetection : MonoBehaviour {

	public bool Groundedvar;

	void OnCollisionEnter()
	{
		Groundedvar = true;
	}

	void OnCollisionExit()
	{
		Groundedvar = false;
	}
}

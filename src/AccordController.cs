using UnityEngine;

/// <summary>
/// The bike controller on the object tagged InputManager. LevelTwoManager hands it each bike it
/// spawns; it finds the wheels and body, and tracks the time in the air and the backflips of the
/// run.
/// </summary>
public class AccordController : MonoBehaviour {

	public GameObject bikeObject;
	public Rigidbody rearWheel;
	public Rigidbody frontWheel;
	public Rigidbody body;
	public ParticleSystem tyreBurnoutSmokeFront;
	public ParticleSystem tyreBurnoutSmokeRear;
	public bool inAir;
	public float maxAirTIme;
	public int backfC;

	CollisionDetection rearContact;
	CollisionDetection frontContact;
	float airTime;
	float turned;
	float lastAngle;

	/// <summary>
	/// The wheels are the two objects under the bike that carry CollisionDetection, rear first in
	/// the hierarchy; the body is at child 1 / child 0.
	/// </summary>
	public void AssignWheelParameters()
	{
		CollisionDetection[] wheels = bikeObject.GetComponentsInChildren<CollisionDetection>();
		rearContact = wheels[0];
		frontContact = wheels[1];
		rearWheel = rearContact.GetComponent<Rigidbody>();
		frontWheel = frontContact.GetComponent<Rigidbody>();
		tyreBurnoutSmokeRear = rearContact.GetComponentsInChildren<ParticleSystem>()[0];
		tyreBurnoutSmokeFront = frontContact.GetComponentsInChildren<ParticleSystem>()[0];
		body = bikeObject.transform.GetChild(1).GetChild(0).GetComponent<Rigidbody>();
	}

	/// <summary>
	/// Starts tracking the bike just wired; the run's maxAirTIme and backfC are kept.
	/// </summary>
	public void RecallStart()
	{
		inAir = false;
		airTime = 0f;
		turned = 0f;
		lastAngle = body.transform.eulerAngles.z;
	}

	void FixedUpdate()
	{
		inAir = !rearContact.Groundedvar && !frontContact.Groundedvar;
		float angle = body.transform.eulerAngles.z;
		if (inAir)
		{
			airTime += Time.deltaTime;
			maxAirTIme = Mathf.Max(maxAirTIme, airTime);
			// Nose-up turns are positive about z; each full turn within one jump is a backflip.
			turned += Mathf.DeltaAngle(lastAngle, angle);
			if (turned >= 360f)
			{
				backfC++;
				turned -= 360f;
			}
		}
		else
		{
			airTime = 0f;
			turned = 0f;
		}
		lastAngle = angle;
	}
}

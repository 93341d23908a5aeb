using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow C#")]
public class SmoothFollow : MonoBehaviour 
{
	public float TargetDistance;

	public Transform target;
    public float distance = 2.0f;
    public float height = 9.0f;
    public float heightDamping;
    public float rotationDamping;

	public AccordController _scriptInstance;

	public float lfvelocity;
	public Rigidbody rigid;

	public float dynamicDistance;

    /// <summary>
    /// LateUpdate runs after all Updates, so the camera uses the target's final position for this
    /// frame.
    /// </summary>
    void LateUpdate () 
    {
    	if (!target)
    	{
    		Debug.Log(" Target refertence null");
            return;
    	}
        // Calculate the current rotation angles
        float wantedRotationAngle = target.eulerAngles.y;
        // With height 9 the camera aims 9 units above the target, reaching it at heightDamping ×
        // deltaTime per frame.
        float wantedHeight = target.position.y + height;

        // LerpAngle takes the short way across 0/360, so 350 to 10 passes through 0.
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

        // Damp the height
        currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        // Convert the angle into a rotation
        Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // Only the damped yaw is used, so the target's pitch and roll never tilt the camera's
        // offset.
        transform.position -= currentRotation * Vector3.forward * distance;

        // Set the height of the camera
        transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);

        // Always look at the target
        transform.LookAt (target);
    }

    void Update()
    {
    	// Eases 10% per frame toward speed × 1.3 + 20 degrees; at 20 m/s the target is 46.
    	Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, rigid.velocity.magnitude * 1.3f + 20, 0.1f);
    }
}

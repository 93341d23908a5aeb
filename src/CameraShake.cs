/*
 * Randomly jitters a transform's local position around the spot it held on enable while
 * shakeDuration is positive, then puts it back on that spot.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
	
    public Transform camTransform;

    public float shakeDuration;

    private Vector3 originalPos;
    public float shakeAmount = 0.7f;
    public float decreaseFactor = 1.0f;

    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent<Transform>();
        }
    }
	
	void OnEnable()
    {
        originalPos = camTransform.localPosition;
    }

    void Start()
    {
    }
	
	void Update()
    {
        if (shakeDuration > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

            // The countdown is in seconds scaled by decreaseFactor, so a duration of 0.5 with a
            // factor of 1 ends after about half a second, and a factor of 2 halves that.
            shakeDuration -= Time.deltaTime * decreaseFactor;
        }
        else
        {
            shakeDuration = 0f;
            camTransform.localPosition = originalPos;
        }
    }
}

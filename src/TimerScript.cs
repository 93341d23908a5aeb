using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level timer: counts scaled seconds while timeDisplaying holds and shows whole seconds on its
/// Text.
/// </summary>
public class TimerScript : MonoBehaviour {

	public bool timeDisplaying = true;
	public float internalTimer;

	void Update()
	{
		if (timeDisplaying)
		{
			internalTimer += Time.deltaTime;
			GetComponent<Text>().text = ((int)internalTimer).ToString();
		}
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A results counter on a Text: once active it counts up each frame while counter is not past tmb,
/// so it ends just past tmb; the Text never shows more than tmb.
/// </summary>
public abstract class BonusCounter : MonoBehaviour {

	public float tmb;
	public float counter;

	const float step = 10f;

	protected abstract bool Counting { get; }

	void Update()
	{
		if (Counting && counter <= tmb)
		{
			counter += step;
			GetComponent<Text>().text = ((int)Mathf.Min(counter, tmb)).ToString();
		}
	}
}

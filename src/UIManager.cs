using UnityEngine;

/// <summary>
/// Pause and resume of a level, on the object tagged UMG.
/// </summary>
public class UIManager : MonoBehaviour {

	public void OnPaused()
	{
		Time.timeScale = 0;
	}

	public void OnResume()
	{
		Time.timeScale = 1;
	}

	public void DisabledBoolAnimator(Animator a)
	{
		a.SetBool("pause", false);
	}
}

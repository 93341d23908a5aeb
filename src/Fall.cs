using UnityEngine;

/// <summary>
/// The rider's crash sensor in the bike prefab; LevelTwoManager reads crashed.
/// </summary>
public class Fall : MonoBehaviour {

	public bool crashed;

	void OnTriggerEnter()
	{
		crashed = true;
	}
}

using UnityEngine;

/// <summary>
/// The lives left, shown on its Text by LevelTwoManager.
/// </summary>
public class LifeScript : MonoBehaviour {

	public int lives = 3;
}

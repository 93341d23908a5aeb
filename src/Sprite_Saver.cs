using UnityEngine;

/// <summary>
/// Holds the menu's promotion link.
/// </summary>
public class Sprite_Saver : MonoBehaviour {

	public static Sprite_Saver _Instance;
	public string s1Link = string.Empty;

	void Awake()
	{
		_Instance = this;
	}
}

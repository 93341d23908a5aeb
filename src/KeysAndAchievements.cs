using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// A level button in the menu: GameManager sets its level and key; a tap loads the level when its
/// key is saved.
/// </summary>
public class KeysAndAchievements : MonoBehaviour {

	public int levelindex;
	public int levelkey;

	void Start()
	{
		GetComponent<Button>().onClick.AddListener(LevelTap);
	}

	public void LevelTap()
	{
		if (PlayerPrefs.HasKey(levelkey.ToString()))
		{
			SceneManager.LoadSceneAsync(levelindex);
		}
	}
}

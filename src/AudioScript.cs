/*
 * Keeps this object's AudioSource enabled when the preference "sk" is 0 and disabled when it is 1,
 * and rechecks this every frame; any other value leaves it as it is.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        if (PlayerPrefs.GetInt("sk") == 0)
        {
            gameObject.GetComponent<AudioSource>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("sk") == 1)
        {
            gameObject.GetComponent<AudioSource>().enabled = false;
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (PlayerPrefs.GetInt("sk") == 0)
        {
            gameObject.GetComponent<AudioSource>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("sk") == 1)
        {
            gameObject.GetComponent<AudioSource>().enabled = false;
        }
        // This runs after the preference check, so a zero time scale mutes audio even when "sk" is
        // 0.
        if (Time.timeScale == 0)
        {
            gameObject.GetComponent<AudioSource>().enabled = false;
        }
    }
}

/*
 * Pauses time on start; its button then resumes time, hides the main canvas's first nine children,
 * shows the loading panel and loads build scene 1 asynchronously.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class CloseGoalsScript : MonoBehaviour {
    [HideInInspector]
    public GameObject _mainCanvas, loadPannel;
    public GameObject CanvasTask;
	// Use this for initialization
	void Start () {
        _mainCanvas = GameObject.FindGameObjectWithTag("Canvas");
        loadPannel = _mainCanvas.transform.GetChild(8).gameObject;
        Time.timeScale = 0;
        gameObject.GetComponent<Button>().onClick.AddListener(CLickGo);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void CLickGo()
    {
        if(Time.timeScale == 0)
        {
            Time.timeScale = 1;
        }
        for (int i = 0; i < 9; i++)
        {
            _mainCanvas.transform.GetChild(i).gameObject.SetActive(false);
        }
        // Child 8 is the loading panel and the loop just hid it, so it is shown again here.
        loadPannel.SetActive(true);
        CanvasTask.SetActive(false);
        SceneManager.LoadSceneAsync(1);
    }
}

/*
 * Runs the main menu. It writes default save values, signs in to the social platform, fills the
 * level buttons from three holders and gives each button its level number and save key. The cash
 * labels show the saved "ca" total, and the champion achievement is reported when every level key
 * is saved.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class GameManager : MonoBehaviour {
	public bool zind;
	public GameObject[] levelButtons;
	public GameObject[] buttonHolders;
	public int[] levels;
	public int[] primeLevelKeys;
	public int[] starsLevel;
	public int[] timers;
	public int[]lockUnlockStatus;
	public bool changeC = false;
	public bool backToHome = false;
	public Text cashText;
	public string cashKey = "ca";

	public Text cashTextStore;


	void Awake()
    {




		 // Each default is written only when its key is missing, so existing saves keep their
		 // values.
		 if(!PlayerPrefs.HasKey("re"))
		 {
			 PlayerPrefs.SetInt("re",0);
		 }
		 if(!PlayerPrefs.HasKey(cashKey))
		 {
			 PlayerPrefs.SetInt(cashKey,0);
		 }
		 if(!PlayerPrefs.HasKey("sk"))
		 {
			 PlayerPrefs.SetInt("sk",0);
		 }
		// These three keys are set to 1 on every launch, so HasKey is always true for them.
		PlayerPrefs.SetInt("16",1);PlayerPrefs.SetInt("279841",1);PlayerPrefs.SetInt("12117361",1);
		PlayerPrefs.Save();
		
    }

    // Use this for initialization
    void Start () {

	Invoke("AdFunction",2f);
	Social.localUser.Authenticate((bool success) => {
		});
		

		 // Must run before AssignLevelsKeysandIndex, which reads the levelButtons array filled
		 // here.
		 IntializeLevelButtons();
		 AssignLevelsKeysandIndex();
		

		cashText.text  = PlayerPrefs.GetInt(cashKey).ToString();

		cashTextStore.text  = PlayerPrefs.GetInt(cashKey).ToString();
		// zind is true only when every key in primeLevelKeys is saved, that is, every level is unlocked.
		foreach(int key in primeLevelKeys)
		{
			if(PlayerPrefs.HasKey(key.ToString()))
			{
				zind = true;
			}
			else
			{
				zind = false;
				break;
			}
		}

		// This check runs right after Authenticate is requested; if sign-in has not finished by
		// then, the report is left for a later launch.
		if(zind && !PlayerPrefs.HasKey("Champion") && Social.localUser.authenticated)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CHAMPION",100.0f,(bool success) => {
			if(!success) return;
			PlayerPrefs.SetInt("Champion",1);
			PlayerPrefs.Save();
			});
		}
		
    }
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Invoked two seconds after the menu starts: requests an interstitial.
	/// </summary>
	public void AdFunction()
	{
		AdMobFinal.admob_AdsInstance.showInterstitialAd();
	}
	public void SaveData(int currentLevel)
	{
	}
	public void LoadData()
	{
	}
	public void DeleteData()
	{
	}
	public void Intialize()
	{
	}
	public void AssignLevelsKeysandIndex()
	{
		int index= 0;
		// Button i gets levels[i] and primeLevelKeys[i], so both arrays need at least as many
		// entries as levelButtons.
		foreach(GameObject obj in levelButtons)
		{
			obj.GetComponent<KeysAndAchievements>().levelindex = levels[index];
			obj.GetComponent<KeysAndAchievements>().levelkey = primeLevelKeys[index];
			index++;
		}
	}
	public void IntializeLevelButtons()
	{
		if(buttonHolders[0] == null)
		{
			buttonHolders[0] = GameObject.FindGameObjectWithTag("lvls");
		}
		if(buttonHolders[1] == null)
		{
			buttonHolders[1] = GameObject.FindGameObjectWithTag("lvls1");
		}
		if(buttonHolders[2] == null)
		{
			buttonHolders[2] = GameObject.FindGameObjectWithTag("lvls2");
		}

		 // Holders 0 and 1 give eight buttons each and holder 2 gives four, so levelButtons needs
		 // 20 slots and each holder needs that many children.
		 int i = 0;
		 int buttonCount = 0;
		 int buttonIndex = 0;
		 int k;
		for(i = 0; i<3;i++)
		{
			if(i == 0 || i == 1)
			{
				buttonCount = 8;
			}
			else
			{
				buttonCount = 4;
			}
			for( k = 0; k <buttonCount;k++)
			{
				levelButtons[buttonIndex] = buttonHolders[i].transform.GetChild(k).gameObject;
				buttonIndex++;
			}

		}

		
	}

}

/*
 * Ends a level when the bike enters this trigger. It grades the run into stars, stops the bike and
 * its smoke, shows the level-complete panel and plays the finish effects. Update looks up, frame
 * by frame, any scene object it still lacks, and the fields carry the run's result between the
 * methods. The grade from FinishStarSystem feeds the starsFunc coroutine, which saves progress to
 * PlayerPrefs, reports achievements and then animates the cash and star bonuses in turn. The
 * current-level marker's position and rotation serve as the level's number and its save keys.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class FinishTrigMine : MonoBehaviour {

	public GameObject _inputManginstance;
	
	/// <summary>
	/// FinishFunc plays index 6 at once, so this needs at least seven entries; FinishEffects plays
	/// all of them, and each entry must be assigned.
	/// </summary>
	public ParticleSystem[] psystems;
	public GameObject PannelBG;
	public GameObject _lvComp;
	/// <summary>
	/// Level marker whose transform carries data: position x selects the star rules and skips
	/// unlocking when it is 20; position y names the time and star keys; position z names the
	/// next-level key; a rotation x of 2 marks a world-two level.
	/// </summary>
	public GameObject _curLevel;
	/// <summary>
	/// Stars for this run, set by FinishStarSystem before starsFunc reads them. For a marker x
	/// outside 9 to 16 the field keeps its previous value.
	/// </summary>
	public int starsEarned ;
	public TimerScript _tmins;
	public LifeScript _lmins;
	/// <summary>
	/// Update fills this with the Canvas's first three children when slot 0 is empty, so it needs
	/// at least three slots. Every entry is hidden on finish and must be non-null then.
	/// </summary>
	public GameObject[] disablePannel;
	public int extraStars;
	/// <summary>
	/// Copied from the controller at the finish for grading; it is not read anywhere else here.
	/// </summary>
	public float maxAirTimeRecorded;
	public bool finished;
	public float backFlipCount;
	public AchieveMentBonus _achM;
	public StuntBonus _stuN;
	public TimeTaken _timeT;
	public TotalBonus _totB;
	public LevelCompleteBonus _lvCompBonus;
	/// <summary>
	/// Stars times 300 plus the life bonus; the same amount is credited to the saved cash.
	/// </summary>
	public int cashBonuesEarned;
	public GameObject CanvasReference;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Each lookup runs only while its reference is still null, so objects that appear after
		// this one starts are picked up on a later frame.
		if(CanvasReference == null)
		{
			CanvasReference = GameObject.FindGameObjectWithTag("Canvas");
		}
		// Writes indices 0 to 2, so the Canvas must already be found and must have at least three
		// children.
		if(disablePannel[0] == null)
		{
			for(int j = 0; j<= 2;j++)
			{
				disablePannel[j] = CanvasReference.transform.GetChild(j).gameObject;
			}
			
		}
		if(_inputManginstance ==null)
		{
			_inputManginstance =  GameObject.FindGameObjectWithTag("InputManager");
		}
		if(_lvComp == null)
		{
			_lvComp  = GameObject.FindGameObjectWithTag("LVC");
		}
		if(_curLevel == null)
		{
			_curLevel =  GameObject.FindGameObjectWithTag("currentLevel");
		}
		if(_lmins == null)
		{
			_lmins = GameObject.FindObjectOfType<LifeScript>();
		}
		if( _tmins == null)
		{
			_tmins =  GameObject.FindObjectOfType<TimerScript>();
		}
		if(_timeT == null)
		{
			_timeT =  GameObject.FindObjectOfType<TimeTaken>();
		}
		if(_lvCompBonus == null)
		{
			_lvCompBonus = GameObject.FindObjectOfType<LevelCompleteBonus>();
		}
		if(_achM == null)
		{
			_achM = GameObject.FindObjectOfType<AchieveMentBonus>();
		}
		if(_totB == null)
		{
			_totB = GameObject.FindObjectOfType<TotalBonus>();
		}
		
		

		
	}
	void OnTriggerEnter(Collider other)
	{
		// Only the bike's collider (tag "MotorcycleM") finishes the run, and only once.
		if(other.gameObject.tag == "MotorcycleM" && !finished)
		{
			// Grading runs before FinishFunc because FinishFunc starts the coroutine that reads
			// starsEarned. Setting finished makes any later contact do nothing.
			FinishStarSystem(_curLevel.transform.position.x);
			finished = true;
			FinishFunc();
			
		}
	}

	void FinishFunc()
	{
		_tmins.timeDisplaying = false;
		// With both wheels on the ground the smoke stops and the controller is disabled here.
		if(_inputManginstance.GetComponent<AccordController>().rearWheel.gameObject.GetComponent<CollisionDetection>().Groundedvar && _inputManginstance.GetComponent<AccordController>().frontWheel.gameObject.GetComponent<CollisionDetection>().Groundedvar)
		{
			if(_inputManginstance.GetComponent<AccordController>().tyreBurnoutSmokeFront.isPlaying)
			{
				
				_inputManginstance.GetComponent<AccordController>().tyreBurnoutSmokeFront.Stop();
			}
			if(_inputManginstance.GetComponent<AccordController>().tyreBurnoutSmokeRear.isPlaying)
			{
				_inputManginstance.GetComponent<AccordController>().tyreBurnoutSmokeRear.Stop();
			}
			_inputManginstance.GetComponent<AccordController>().enabled = false;
			psystems[6].Play();
			
		}
		// Invoke calls FinishEffects by its name 1.8 seconds later, so renaming that method
		// silently drops the delayed effects.
		Invoke("FinishEffects",1.8f);
		// Repeats the smoke stop outside the grounded check, so the smoke also stops when the bike
		// finishes in the air. In that case the controller stays enabled and psystems[6] waits for
		// FinishEffects.
		if(_inputManginstance.GetComponent<AccordController>().tyreBurnoutSmokeFront.isPlaying)
		{
			
			_inputManginstance.GetComponent<AccordController>().tyreBurnoutSmokeFront.Stop();
		}
		if(_inputManginstance.GetComponent<AccordController>().tyreBurnoutSmokeRear.isPlaying)
		{
			_inputManginstance.GetComponent<AccordController>().tyreBurnoutSmokeRear.Stop();
		}
		PannelBG.SetActive(true);
		_lvComp.GetComponent<Animator>().SetBool("lvComp",true);
		StartCoroutine(starsFunc());
		foreach(GameObject panel in disablePannel)
		{
			panel.SetActive(false);
		}
	}
	/// <summary>
	/// Called only through Invoke from FinishFunc; it plays index 6 a second time.
	/// </summary>
	public void FinishEffects()
	{
		foreach(ParticleSystem system in psystems)
		{
			system.Play();
		}
	}
	IEnumerator starsFunc()
	{
		// A marker x of 20 skips the unlock. Saving and the achievement checks run at once, before
		// the first wait.
		if(_curLevel.transform.position.x!=20)
		{
			UnlockNextLevel(starsEarned);
		}
		SaveStats(starsEarned);
		// Runs after SaveStats, so a "wthree" flag written by WorldUnlocKFunction during this same
		// finish already counts here.
		Achievements();
		yield return new  WaitForSeconds(0.95f);
		// Life bonus by lives left: 3 gives 1000, 2 gives 700, 1 gives 400, and any other count
		// gives 0.
		int lifeBonus = 0;
		if(_lmins.lives == 3)
		{
			lifeBonus = 1000;
		}
		else if (_lmins.lives == 2)
		{
			lifeBonus = 700;

		}else if(_lmins.lives == 1)
		{
			lifeBonus = 400;
		}

		// Example: 2 stars with 2 lives left gives 2 * 300 + 700 = 1300.
		cashBonuesEarned = starsEarned * 300 + lifeBonus;
		_totB.tmb = cashBonuesEarned;
		// Credits the cash here, after Achievements has already read "ca", so the cash thresholds
		// there see this bonus only on a later finish.
		PlayerPrefs.SetInt("ca",PlayerPrefs.GetInt("ca")+(int)_totB.tmb);
		yield return new  WaitForSeconds(0.95f);
		// The three bonuses are shown in order: life bonus, star bonus, then the total.
		_lvCompBonus.tmb = lifeBonus;
		_achM.tmb = starsEarned * 300;
		 
		_lvCompBonus.isActive = true;
		_lvCompBonus.gameObject.GetComponent<Animator>().SetBool("starTrig",true);
		// No counter is changed in this class. Each loop yields one frame at a time until its
		// counter passes its target, so the sequence holds here until that happens. This first
		// loop waits for the counter to exceed tmb; the next two wait only until it reaches tmb.
		while(_lvCompBonus.counter <=  _lvCompBonus.tmb)
		{
			yield return null;
		}
		_achM.isActive = true;
		_achM.gameObject.GetComponent<Animator>().SetBool("starTrig",true);

		while(_achM.counter < _achM.tmb)
		{
			 yield return null;
		}

		_totB.isActiveA = true;
		_totB.gameObject.GetComponent<Animator>().SetBool("starTrig",true);
		while(_totB.counter < _totB.tmb )
		{
			yield return null;
		}
		//earned and collected stars activation loop
		for (int i = 0; i < starsEarned; i++)
		{
			print("iiiiiiiiiiiiiiiiii"+i);
			// Star i sits at child 0, child 0, child i, child 0 below the panel, so that third
			// level needs at least starsEarned children. Stars appear 0.45 seconds apart.
			GameObject star = _lvComp.transform.GetChild(0).GetChild(0).GetChild(i).GetChild(0).gameObject;
			star.SetActive(true);
		   star.GetComponent<Animator>().SetBool("starTrig",true);
		   yield return new WaitForSeconds(0.45f);

		}
	}
	public void UnlockNextLevel(float stars)
	{
		if(stars >= 0f)
		{
			int z = (int)_curLevel.transform.position.z;
				Debug.Log(z);
			// The key is z to the fourth power as text: a marker z of 5 writes key "625" with
			// value 1.
			string nextLevelKey = (z * z * z * z).ToString();
			PlayerPrefs.SetInt(nextLevelKey,1);
			PlayerPrefs.Save();
		}
		
	}
	public void SaveStats(float stars)
	{
		
		// Example: a marker y of 7 gives time key "7" and stars key "49".
		float levelName = _curLevel.transform.position.y;
		string timeKey = levelName.ToString();
		string starsKey = (levelName * levelName).ToString();
		
		 if(PlayerPrefs.HasKey(timeKey))
		 {
			 // Keeps the lower timer value as the record, truncated to an int when stored.
			 if((PlayerPrefs.GetInt(timeKey) > _tmins.internalTimer))
			 {
				 PlayerPrefs.SetInt(timeKey,(int)_tmins.internalTimer);
			 }
			 // extraStars is the record's improvement, 0 when the record is not beaten.
			 extraStars = 0;
			 if(PlayerPrefs.GetInt(starsKey) < stars)
			 {
				 // Example: a stored 1 and a new 3 give extraStars 2 and store 3; a new 1 leaves
				 // the stored value as it is.
				 extraStars = (int)stars - PlayerPrefs.GetInt(starsKey);
				 PlayerPrefs.SetInt(starsKey,(int)stars);
			 }
			 // The int cast truncates the angle, so any rotation x from 2 up to just under 3
			 // degrees marks a world-two level.
			 if((int)_curLevel.transform.rotation.eulerAngles.x == 2)
			 {
				if(PlayerPrefs.HasKey("wtwos"))
				{
					Debug.Log("Update to world two stars of Mine");
					// Only the improvement is added, so replaying a level does not count the same
					// stars twice toward the world total.
					PlayerPrefs.SetInt("wtwos",PlayerPrefs.GetInt("wtwos")+extraStars);
					
					PlayerPrefs.Save();
				}else
				{
					Debug.Log("First save to world two stars ");
					// When the world-total key is missing, it starts from this run's full star
					// count.
					PlayerPrefs.SetInt("wtwos",(int)stars);
					
					PlayerPrefs.Save();
				}
			 }
			 
		 }
		 else
		 {
			 PlayerPrefs.SetInt(timeKey,(int)_tmins.internalTimer);
			 PlayerPrefs.SetInt(starsKey,(int)stars);

			if((int)_curLevel.transform.rotation.eulerAngles.x == 2)
			{
					// First clear of this level: its whole star count is added, and GetInt gives 0
					// when "wtwos" is missing.
					PlayerPrefs.SetInt("wtwos",PlayerPrefs.GetInt("wtwos")+starsEarned);
					
					PlayerPrefs.Save();

			}
			 
		 }

		 PlayerPrefs.Save();
		 // Checked after every save, so the flag is set on the first finish that brings the total
		 // to 15.
		 WorldUnlocKFunction();


		


	}
	public void WorldUnlocKFunction()
	{
		// Example: a total of 14 plus a new 3-star first clear gives 17, which writes "wthree".
		if(PlayerPrefs.GetInt("wtwos") >= 15)
		{
			PlayerPrefs.SetInt("wthree",1);
			PlayerPrefs.Save();
		}
	}
	public void FinishStarSystem(float currentLevel)
	{
		 // Flight records are read from the controller at the moment of finishing. currentLevel is
		 // the marker's x position.
		 maxAirTimeRecorded = _inputManginstance.GetComponent<AccordController>().maxAirTIme;
		 backFlipCount = _inputManginstance.GetComponent<AccordController>().backfC;

		// For levels 9 to 13, each branch chain counts how many of three goals were met: three
		// lives left plus two goals set per level. Example at level 9: 3 lives, 2 backflips and a
		// timer of 95 meet two goals and give 2 stars.
		if(currentLevel == 9f)
		{
			if(_lmins.lives == 3 && backFlipCount>= 3 && _tmins.internalTimer >=90)
			{
				starsEarned = 3;
			}
			else if(_lmins.lives == 3 && _tmins.internalTimer >=90)
			{
				starsEarned = 2;
			}
			else if(_lmins.lives == 3 && backFlipCount >= 3)
			{
				starsEarned = 2;
			}
			else if(backFlipCount >= 3 && _tmins.internalTimer >=90)
			{
				starsEarned = 2;
			}
			else if(_lmins.lives == 3)
			{
				starsEarned = 1;
			}
			else if(backFlipCount >= 3)
			{
				starsEarned = 1;
			}
			else if(_tmins.internalTimer >= 90)
			{
				starsEarned = 1;
			}
			else
			{
				starsEarned =0;
			}
		 }
		else if (currentLevel == 10f)
		{
			if(_lmins.lives == 3 && (int)_tmins.internalTimer <= 60 && maxAirTimeRecorded >= 4f )
			{
				starsEarned = 3;
			}
			else if(_lmins.lives == 3 && maxAirTimeRecorded >=4f)
			{
				starsEarned = 2;
			}
			else if(_lmins.lives == 3 && _tmins.internalTimer <= 60f)
			{
				starsEarned = 2;
			}
			else if(_tmins.internalTimer <= 60 && maxAirTimeRecorded >= 4f)
			{
				starsEarned = 2;
			}
			else if(_lmins.lives == 3)
			{
				starsEarned = 1;
			}
			else if(_tmins.internalTimer <= 60f)
			{
				starsEarned = 1;
			}
			else if(maxAirTimeRecorded >= 4f)
			{
				starsEarned = 1;
			}
			else
			{
				starsEarned = 0;
			}

		}
		else if (currentLevel == 11f)
		{
            if (_lmins.lives == 3 && _tmins.internalTimer <= 120f && backFlipCount >= 1f)
			{
				starsEarned = 3;
			}
			else if(_lmins.lives == 3 && backFlipCount >= 1f)
			{
				starsEarned = 2;
			}
			else if(_lmins.lives == 3 && _tmins.internalTimer <= 120f)
			{
				starsEarned = 2;
			}
            else if (_tmins.internalTimer <= 120f && backFlipCount >= 1f)
			{
				starsEarned = 2;
			}
			else if(_lmins.lives == 3)
			{
				starsEarned = 1;
			}
			else if(_tmins.internalTimer <= 120f)
			{
				starsEarned = 1;
			}
			else if(backFlipCount >= 1f)
			{
				starsEarned = 1;
			}
			else
			{
				starsEarned = 0;
			}

		}
		else if (currentLevel == 12f)
		{
			if(_lmins.lives == 3 && _tmins.internalTimer <= 60f && backFlipCount >= 2f)
			{
				starsEarned = 3;
			}
			else if(_lmins.lives == 3 && backFlipCount >= 2f)
			{
				starsEarned = 2;
			}
			else if(_lmins.lives == 3 && _tmins.internalTimer <= 60f)
			{
				starsEarned = 2;
			}
			else if(_tmins.internalTimer <= 60 && backFlipCount >= 2f)
			{
				starsEarned = 2;
			}
			else if(_lmins.lives == 3)
			{
				starsEarned = 1;
			}
			else if(_tmins.internalTimer <= 60f)
			{
				starsEarned = 1;
			}	
			else if(backFlipCount >= 2f)
			{
				starsEarned = 1;
			}
			else
			{
				starsEarned = 0;
			}
				
			

		}
		else if (currentLevel == 13f)
		{
			if(_lmins.lives == 3 && _tmins.internalTimer >= 60f && maxAirTimeRecorded >= 3f)
			{
				starsEarned = 3;
			}
			else if(_lmins.lives == 3 && maxAirTimeRecorded >= 3f)
			{
				starsEarned = 2;
			}
			else if(_lmins.lives == 3 && _tmins.internalTimer >= 60f)
			{
				starsEarned = 2;
			}
			else if(_tmins.internalTimer >= 60f && maxAirTimeRecorded >= 3f)
			{
				starsEarned = 2;
			}
			else if(_lmins.lives == 3)
			{
				starsEarned = 1;
			}
			else if(_tmins.internalTimer >= 60f)
			{
				starsEarned = 1;
			}	
			else if(maxAirTimeRecorded >= 3f)
			{
				starsEarned = 1;
			}
			else
			{
				starsEarned = 0;
			}

		}
		else if (currentLevel == 14f)
		{
			// Levels 14 to 16 have two goals and a floor of one star, so the grade is 1 plus the
			// number of goals met.
			if(maxAirTimeRecorded >= 3f && _tmins.internalTimer <= 120f)
			{
				starsEarned = 3;
			}
			else if(_tmins.internalTimer <= 120)
			{
				starsEarned = 2;
			}
			else if(maxAirTimeRecorded >= 3f)
			{
				starsEarned = 2;
			}
			else
			{
				starsEarned = 1;
			}
		}
		else if (currentLevel == 15f)
		{
			// Here the goals are three lives left and an airtime of at least 1.
			if(_lmins.lives == 3 && maxAirTimeRecorded >= 1f)
			{
				starsEarned = 3;
			}
			else if (maxAirTimeRecorded >= 1f)
			{
				starsEarned = 2;
			}
			else if(_lmins.lives == 3)
			{
				starsEarned = 2;
			}
			else
			{
				starsEarned = 1;
			}

		}
		else if (currentLevel == 16f)
		{
			// Here the goals are an airtime of at least 2 and at least 2 backflips.
			if(maxAirTimeRecorded >= 2f && backFlipCount >= 2f)
			{
				starsEarned = 3;
			}
			else if (maxAirTimeRecorded >= 2f)
			{
				starsEarned = 2;
			}
			else if(backFlipCount >= 2f)
			{
				starsEarned = 2;
			}
			else
			{
				starsEarned = 1;
			}

		}
	}
	public void Achievements()
	{
		// Each achievement is reported until it succeeds; the flag key is written in the callback
		// only when the report succeeded.
		if(PlayerPrefs.GetInt("starget") >=30 && !PlayerPrefs.HasKey("KeenRider") && Social.localUser.authenticated)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_KEEN_RIDER",100.0f,(bool success) => {
			if(!success) return;
			PlayerPrefs.SetInt("KeenRider",1);
			PlayerPrefs.Save();
			 
			});
		}
		if(PlayerPrefs.HasKey("279841") && !PlayerPrefs.HasKey("NailedIt") && Social.localUser.authenticated)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NAILED_IT",100.0f,(bool success) => {
			if(!success) return;
			 PlayerPrefs.SetInt("NailedIt",1);
			PlayerPrefs.Save();
			});
		}
		if(PlayerPrefs.GetInt("starget") >= 15 && !PlayerPrefs.HasKey("Invincible") && Social.localUser.authenticated)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NO_PAIN_NO_GAIN",100.0f,(bool success) => {
			if(!success) return;
			 PlayerPrefs.SetInt("Invincible",1);
			PlayerPrefs.Save();
			});
		}
		if(PlayerPrefs.HasKey("81") && !PlayerPrefs.HasKey("EasyRide") && Social.localUser.authenticated)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_EASY_RIDER",100.0f,(bool success) => {
			if(!success) return;
			PlayerPrefs.SetInt("EasyRide",1);
			PlayerPrefs.Save();
			 
			});
		}
		if(PlayerPrefs.HasKey("wtwo") && !PlayerPrefs.HasKey("Daring") && Social.localUser.authenticated)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_DARING",100.0f,(bool success) => {
			if(!success) return;
			PlayerPrefs.SetInt("Daring",1);
			PlayerPrefs.Save();
 
			});
		}
		if(PlayerPrefs.HasKey("wthree") && !PlayerPrefs.HasKey("ExpertRider") && Social.localUser.authenticated)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_EXPERTS_CLUB",100.0f,(bool success) => {
			if(!success) return;
			PlayerPrefs.SetInt("ExpertRider",1);
			PlayerPrefs.Save();
			 
			});
		}
		if(PlayerPrefs.HasKey("53") && !PlayerPrefs.HasKey("Thriller") && Social.localUser.authenticated)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_THRILLER",100.0f,(bool success) => {
			if(!success) return;
			PlayerPrefs.SetInt("Thriller",1);
			PlayerPrefs.Save();
			 
			});
		}
		if(PlayerPrefs.GetInt("crashcount")>= 20 && !PlayerPrefs.HasKey("Jackpotcrash") && Social.localUser.authenticated)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_EPIC_CRASH",100.0f,(bool success) => {
			if(!success) return;
			 PlayerPrefs.SetInt("Jackpotcrash",1);
			PlayerPrefs.Save();
			 
			});
		}
		// Both cash checks read the saved total, so a total of 20000 or more reports both
		// achievements in one call when neither flag is set.
		if(PlayerPrefs.GetInt("ca")>= 20000 && !PlayerPrefs.HasKey("Jackpot") && Social.localUser.authenticated)
		{
			
			
			Social.ReportProgress("ACHIEVEMENT_ID_JACKPOT",100.0f,(bool success) => {
			if(!success) return;
			PlayerPrefs.SetInt("Jackpot",1);
			PlayerPrefs.Save();
			 
			});
		}
		
		if(PlayerPrefs.GetInt("ca")>= 5000 && !PlayerPrefs.HasKey("CoinedIt") && Social.localUser.authenticated)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_COINED_IT",100.0f,(bool success) => {
			if(!success) return;
			PlayerPrefs.SetInt("CoinedIt",1);
			PlayerPrefs.Save();
			 
			});
		}
		
	}
}

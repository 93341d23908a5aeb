/*
 * Runs the end of a motorcycle level: when the bike's collider enters this trigger, it grades the
 * run into 0 to 3 stars, stops the bike and timer, and plays a coroutine that saves progress, pays
 * coins and animates the bonus counters and stars. The finish path expects its scene references to
 * be filled before the bike arrives, either in the inspector or by Update, which looks each one up
 * while it is null. The current level object's transform serves as a level descriptor: position.x
 * picks the star rules, position.y names the record keys, position.z names the unlock key and
 * rotation.x picks the world star total. All progress is kept in PlayerPrefs under string keys.
 */
using System.Collections;
using UnityEngine;


public class FinishScript : MonoBehaviour {
	public int streak;
	public GameObject _inputManginstance;
	public ParticleSystem[] psystemsEnd;
	public GameObject _lvComp;
	/// <summary>
	/// Set by FinishStarSystem before the coroutine reads it; it ranges from 0 to 3 and keeps its
	/// previous value if the level's x matches no rule set.
	/// </summary>
	public int starsEarned;
	public bool flag;
	public GameObject PannelBG;
	public GameObject _curLevel;
	public TimerScript _tmins;
	public LifeScript _lmins;
	/// <summary>
	/// Stars gained over the stored best on a replay, e.g. stored 1 and now 3 gives 2; only this
	/// difference is added to the world total.
	/// </summary>
	public int extraStars;
	/// <summary>
	/// Update fills this with the Canvas's first three children when slot 0 is empty, so the array
	/// needs at least three slots; FinishFunc hides every entry.
	/// </summary>
	public GameObject[] disablePannel;
	public float maxAirTimeRecorded;
	/// <summary>
	/// Latches the finish so later trigger contacts do nothing.
	/// </summary>
	public bool finished;
	public float backFlipCount;
	public AchieveMentBonus _achM;
	public StuntBonus _stuN;
	public TimeTaken _timeT;
	public TotalBonus _totB;
	public LevelCompleteBonus _lvCompBonus;
	public GameObject CanvasReference;
	/// <summary>
	/// Stars times 300 plus the lives bonus, e.g. 2 stars with 3 lives gives 600 + 1000 = 1600.
	/// </summary>
	public int cashBonuesEarned;

	void Start(){
		
		// Creates the key on first launch; FinishFunc adds one to it on each finish.
		if (!PlayerPrefs.HasKey ("streak")) {
			PlayerPrefs.SetInt ("streak", 0);
		}

		Debug.Log (_curLevel.transform.rotation.eulerAngles.x);


	}
	void Update(){

		// Each lookup below runs only while its field is null, so it stops once it succeeds; the
		// Canvas must be found before the panel loop reads its children.
		if (CanvasReference == null) {
			CanvasReference = GameObject.FindGameObjectWithTag ("Canvas");
		}
		// Takes children 0 to 2 of the Canvas, so the Canvas needs at least three children.
		if (disablePannel [0] == null) {
			for (int i = 0; i <= 2; i++) {
				disablePannel [i] = CanvasReference.transform.GetChild (i).gameObject;
			}
		}
		if (_inputManginstance == null) {
			_inputManginstance = GameObject.FindGameObjectWithTag ("InputManager");
		}

		if (_lvComp == null) {
			_lvComp = GameObject.FindGameObjectWithTag ("LVC");
		}
		if (_curLevel == null) {
			_curLevel = GameObject.FindGameObjectWithTag ("currentLevel");
		}
		if (_lmins == null) {
			_lmins = FindObjectOfType<LifeScript> ();
		}
		if (_tmins == null) {
			_tmins = FindObjectOfType<TimerScript> ();
		}
		if (_lvCompBonus == null) {
			_lvCompBonus = FindObjectOfType<LevelCompleteBonus> ();
		}
		if (_achM == null) {
			_achM = FindObjectOfType<AchieveMentBonus> ();
		}
		if (_totB == null) {
			_totB = FindObjectOfType<TotalBonus> ();
		}

		// When the stored flag reads 2, the other half of the last total bonus is paid and the
		// flag moves to 3 so this runs once; e.g. a total of 1600 adds 800 to "ca". starsFunc pays
		// one half when the flag is 0.
		if (PlayerPrefs.GetInt ("DoubleCoins") == 2) {
			PlayerPrefs.SetInt ("ca", PlayerPrefs.GetInt ("ca") + (int)_totB.tmb/2 );
			PlayerPrefs.SetInt ("DoubleCoins", 3);
		
		}
	}




	/// <summary>
	/// Only the collider tagged "MotorcycleM" counts as reaching the finish, and only once.
	/// </summary>
	void OnTriggerEnter(Collider other){
	
		// Stars are graded first because the coroutine that FinishFunc starts reads starsEarned,
		// and finished is set before FinishFunc so no second contact can rerun it.
		if (other.gameObject.tag == "MotorcycleM" && !finished) {
			FinishStarSystem (_curLevel.transform.position.x);
			finished = true;
			FinishFunc ();
		}
	}

	void FinishFunc(){
		// The streak counts every finish, replays included, and is saved at once.
		PlayerPrefs.SetInt ("streak", PlayerPrefs.GetInt ("streak") + 1);
		PlayerPrefs.Save ();
		// Disabling the controller stops input, and zeroing both wheels' angular velocity keeps
		// them from spinning on past the line.
		_inputManginstance.GetComponent<AccordController> ().enabled = false;
		_inputManginstance.GetComponent<AccordController> ().rearWheel.angularVelocity = Vector3.zero;
		_inputManginstance.GetComponent<AccordController> ().frontWheel.angularVelocity = Vector3.zero;
		_tmins.timeDisplaying = false;

		foreach (ParticleSystem psystem in psystemsEnd) {
			psystem.Play ();
		}
		// Burnout smoke is stopped only if it is playing.
		if (_inputManginstance.GetComponent<AccordController> ().tyreBurnoutSmokeFront.isPlaying) {
			_inputManginstance.GetComponent<AccordController> ().tyreBurnoutSmokeFront.Stop ();
		}

		if (_inputManginstance.GetComponent<AccordController> ().tyreBurnoutSmokeRear.isPlaying) {
			_inputManginstance.GetComponent<AccordController> ().tyreBurnoutSmokeRear.Stop ();
		}

		PannelBG.SetActive (true);
		_lvComp.GetComponent<Animator>().SetBool ("lvComp", true);

		// The coroutine runs on over later frames, while the panels below are hidden in this same
		// frame.
		StartCoroutine (starsFunc ());

		foreach (GameObject go in disablePannel) {

			go.SetActive (false);
		
		}
	}



	/// <summary>
	/// Saves progress, then pays and animates the bonuses in order: each bonus component is
	/// activated and the coroutine waits frame by frame until its counter reaches its target before
	/// starting the next. It then reveals one star every 0.45 seconds and checks achievements last.
	/// </summary>
	IEnumerator starsFunc(){

		// A level whose x is 20 unlocks no next level; for every other level UnlockNextLevel runs,
		// and its stars >= 0 test passes for any result from 0 to 3.
		if (_curLevel.transform.position.x !=20f) {
		UnlockNextLevel (starsEarned);
		}
		SaveStats (starsEarned);
		int lifeBonus = 0;


		// Lives bonus: 3 lives give 1000, 2 give 700, 1 gives 400, and any other count gives 0.
		if (_lmins.lives == 3) {
			lifeBonus = 1000;
		
		} else if (_lmins.lives == 2) {
			lifeBonus = 700;

		} else if (_lmins.lives == 1) {
			lifeBonus = 400;

		}	
			
		cashBonuesEarned = starsEarned * 300 + lifeBonus;

		yield return new WaitForSeconds (0.95f);

		// Targets are set only after the 0.95 s pause; the total is the sum of both, e.g. 1000 +
		// 600 = 1600.
		_lvCompBonus.tmb = lifeBonus;
		_achM.tmb = starsEarned * 300;

		_totB.tmb = _lvCompBonus.tmb + _achM.tmb;

		// With the flag at 0, half the total goes into "ca" now; the value is cast to int before
		// halving, so an odd total rounds down, e.g. 1601 gives 800.
		if (PlayerPrefs.GetInt ("DoubleCoins") == 0) {
			PlayerPrefs.SetInt ("ca", PlayerPrefs.GetInt ("ca") + (int)_totB.tmb / 2);
		}
		_lvCompBonus.isActive = true;
		_lvCompBonus.gameObject.GetComponent<Animator>().SetBool ("starTrig", true);
		// Each loop ends only once that component's counter reaches its target, so the panels
		// count up one after another.
		while (_lvCompBonus.counter < _lvCompBonus.tmb) {
			yield return null;
		}

		_achM.isActive = true;
		_achM.gameObject.GetComponent<Animator>().SetBool ("starTrig", true);
		while (_achM.counter < _achM.tmb) {

			yield return null;
		}
		_totB.isActiveA = true;
		_totB.gameObject.GetComponent<Animator>().SetBool ("starTrig", true);
		while (_totB.counter < _totB.tmb) {

			yield return null;
		}



		// Stars are found by child index 1 to starsEarned under a fixed hierarchy path, so the
		// star objects must sit at children 1, 2 and 3 of that node; 0 stars reveals none.
		for(int i =1; i<=starsEarned; i++){
			
			GameObject star = _lvComp.transform.GetChild (0).GetChild (0).GetChild (i).GetChild (0).gameObject;
			star.SetActive(true);

			star.GetComponent<Animator> ().SetBool ("starTrig", true);
			yield return new WaitForSeconds (0.45f);

		}
        Achievements();
	}

	/// <summary>
	/// Marks the next level open by storing 1 under the fourth power of the level object's z
	/// position, truncated to int, as text; e.g. z = 2 gives the key "16".
	/// </summary>
	public void UnlockNextLevel(float stars){
		
		if (stars >= 0) {
			int z = (int)_curLevel.transform.position.z;
			string nextLevelKey = (z * z * z * z).ToString();
			PlayerPrefs.SetInt (nextLevelKey,1);
			PlayerPrefs.Save ();
		}
	}
	/// <summary>
	/// Keeps the best record for the level under two keys built from its y position: y as text
	/// holds the lowest time and y squared holds the most stars, e.g. y = 4 gives keys "4" and
	/// "16". New stars go to a world total picked by rotation.x, and the world unlock check runs at
	/// the end.
	/// </summary>
	public void SaveStats(float stars){
		Debug.Log ("Save Stats Function Called");
		float levelName = _curLevel.transform.position.y;
		Debug.Log (levelName);
		string timeKey = levelName.ToString ();
		string starsKey = (levelName * levelName).ToString();
		if (PlayerPrefs.HasKey (timeKey)) {
			Debug.Log ("Desert checking not first save");
			// The lower time wins; the timer is truncated to int when stored.
			if (PlayerPrefs.GetInt (timeKey) > _tmins.internalTimer) {
				PlayerPrefs.SetInt (timeKey, (int)_tmins.internalTimer);
			}
			extraStars = 0;
			// Only an improvement is stored and counted, so a replay with fewer stars changes
			// nothing here.
			if(PlayerPrefs.GetInt(starsKey) < stars){
				extraStars = ((int)stars - PlayerPrefs.GetInt(starsKey));
				PlayerPrefs.SetInt (starsKey, (int)stars);

			}
			Debug.Log ("Executed here");
			Debug.Log ((int)_curLevel.transform.rotation.eulerAngles.x);
			// rotation.x truncated to int tags the world: 1 feeds "wones" and 3 feeds "wthrees";
			// any other value adds to no world total.
			if ((int)_curLevel.transform.rotation.eulerAngles.x == 1) {

				// If the world key is missing, it starts at this level's full stars rather than
				// the difference.
				if (PlayerPrefs.HasKey ("wones")) {
					PlayerPrefs.SetInt ("wones", PlayerPrefs.GetInt ("wones") + extraStars);
					PlayerPrefs.Save ();
				} else {
					PlayerPrefs.SetInt("wones", (int) stars);
					PlayerPrefs.Save ();
				}
			}

			if ((int)_curLevel.transform.rotation.eulerAngles.x == 3) {
				Debug.Log ("Call to world three system");
				if (PlayerPrefs.HasKey ("wthrees")) {
					Debug.Log ("Block One Already have key called");
					PlayerPrefs.SetInt ("wthrees", PlayerPrefs.GetInt ("wthrees") + extraStars);
					PlayerPrefs.Save ();
				} else {
					Debug.Log (" No key , creation on called");
					PlayerPrefs.SetInt("wthrees", (int) stars);
					PlayerPrefs.Save ();
				}
			}

		} else {

			// First finish of this level: time and stars are stored as they are.
			PlayerPrefs.SetInt (timeKey, (int)_tmins.internalTimer);
			PlayerPrefs.SetInt (starsKey, (int)stars);




			if ((int)_curLevel.transform.rotation.eulerAngles.x == 1) {
				PlayerPrefs.SetInt ("wones", PlayerPrefs.GetInt ("wones") + starsEarned);
				PlayerPrefs.Save ();
			}

			if ((int)_curLevel.transform.rotation.eulerAngles.x == 3) {
				Debug.Log ("New level desert key called");
				PlayerPrefs.SetInt ("wthrees", PlayerPrefs.GetInt ("wthrees") + starsEarned);
				PlayerPrefs.Save ();
			}
		} 

		PlayerPrefs.Save ();
		// Runs after every save so a world total that crosses its threshold unlocks at once.
		WorldUnlocKFunction ();

	}



	/// <summary>
	/// Sets "wtwo" once "wones" reaches 15 stars; later calls just write 1 again.
	/// </summary>
	public void WorldUnlocKFunction(){

		if (PlayerPrefs.GetInt ("wones") >= 15) {
		
			PlayerPrefs.SetInt ("wtwo", 1);
			PlayerPrefs.Save ();

		}
	}



	/// <summary>
	/// Grades the run into starsEarned with the rule set chosen by the level object's x position,
	/// and adds the result to the running "starget" total that Achievements reads. Most sets test
	/// full lives (exactly 3) plus two of flip count, best air time and a time limit: all three
	/// give 3 stars, any two give 2, any one gives 1, none gives 0. Levels 1, 2 and 20 use other
	/// rules with a floor of 1 star.
	/// </summary>
	public void FinishStarSystem(float currentLevel){
		
		
			// Both values come from the bike controller, which must sit on the input manager
			// object.
			maxAirTimeRecorded = _inputManginstance.GetComponent<AccordController> ().maxAirTIme;
			backFlipCount = _inputManginstance.GetComponent<AccordController> ().backfC;

		// Level 6 example: 3 lives, no flips and 3.5 s of air meet two conditions, so 2 stars.
		if (currentLevel == 6.0f) {
			if (_lmins.lives == 3 && backFlipCount >= 1f && maxAirTimeRecorded >= 3f) {
				
				starsEarned = 3;

			} else if (_lmins.lives == 3 && maxAirTimeRecorded >= 3f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3 && backFlipCount >= 1f) {

				starsEarned = 2;

			} else if (backFlipCount >= 1f && maxAirTimeRecorded >= 3f) {
				
				starsEarned = 2;

			} else if (_lmins.lives == 3) {

				starsEarned = 1;
				
			} else if (backFlipCount >= 1f) {
				
				starsEarned = 1;
				
			} else if (maxAirTimeRecorded >= 3f) {

				starsEarned = 1;

			} else {
				starsEarned = 0;
			}

			PlayerPrefs.SetInt ("starget", PlayerPrefs.GetInt ("starget") + starsEarned);

		} else if (currentLevel == 7.0f) {

			// Level 7 uses a 110 s limit and 2 s of air; e.g. 2 lives, 100 s and 2.5 s of air give
			// 2 stars.
			if (_lmins.lives == 3 && (int)_tmins.internalTimer <= 110 && maxAirTimeRecorded >= 2f) {

				starsEarned = 3;

			} else if (_lmins.lives == 3 && maxAirTimeRecorded >= 2f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3 && _tmins.internalTimer <= 110f) {

				starsEarned = 2;

			} else if (_tmins.internalTimer <= 110f && maxAirTimeRecorded >= 2f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3) {

				starsEarned = 1;

			} else if (_tmins.internalTimer <= 110f) {

				starsEarned = 1;

			} else if (maxAirTimeRecorded >= 2f) {

				starsEarned = 1;

			} else {
				starsEarned = 0;
			}
			PlayerPrefs.SetInt ("starget", PlayerPrefs.GetInt ("starget") + starsEarned);

		} else if (currentLevel == 8.0f) {

			// Level 8 asks for at least 3 flips and a 90 s limit.
			if (_lmins.lives == 3 && _tmins.internalTimer <= 90f && backFlipCount >= 3f) {

				starsEarned = 3;

			} else if (_lmins.lives == 3 && backFlipCount >= 3f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3 && _tmins.internalTimer <= 90f) {

				starsEarned = 2;

			} else if (_tmins.internalTimer <= 90f && backFlipCount >= 3f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3) {

				starsEarned = 1;

			} else if (_tmins.internalTimer <= 90f) {

				starsEarned = 1;

			} else if (backFlipCount >= 3f) {

				starsEarned = 1;

			} else {
				starsEarned = 0;
			}
			PlayerPrefs.SetInt ("starget", PlayerPrefs.GetInt ("starget") + starsEarned);

		} else if (currentLevel == 17.0f) {

			if (_lmins.lives == 3 && _tmins.internalTimer <= 90f && (maxAirTimeRecorded >= 2f)) {

				starsEarned = 3;

			} else if (_lmins.lives == 3 && (maxAirTimeRecorded >= 2f)) {

				starsEarned = 2;

			} else if (_lmins.lives == 3 && _tmins.internalTimer <= 90f) {

				starsEarned = 2;

			} else if (_tmins.internalTimer <= 90f && (maxAirTimeRecorded >= 2f)) {

				starsEarned = 2;

			} else if (_lmins.lives == 3) {

				starsEarned = 1;

			} else if (_tmins.internalTimer <= 90f) {

				starsEarned = 1;

			} else if (maxAirTimeRecorded >= 2f) {

				starsEarned = 1;

			} else {
				starsEarned = 0;
			}
			PlayerPrefs.SetInt ("starget", PlayerPrefs.GetInt ("starget") + starsEarned);

		} else if (currentLevel == 18.0f) {

			if (_lmins.lives == 3 && _tmins.internalTimer <= 60f && maxAirTimeRecorded >= 3f) {

				starsEarned = 3;

			} else if (_lmins.lives == 3 && maxAirTimeRecorded >= 3f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3 && _tmins.internalTimer <= 60f) {

				starsEarned = 2;

			} else if (_tmins.internalTimer <= 60f && maxAirTimeRecorded >= 3f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3) {

				starsEarned = 1;

			} else if (_tmins.internalTimer <= 60f) {

				starsEarned = 1;

			} else if (maxAirTimeRecorded >= 3f) {

				starsEarned = 1;

			} else {
				starsEarned = 0;
			}
			PlayerPrefs.SetInt ("starget", PlayerPrefs.GetInt ("starget") + starsEarned);

		} else if (currentLevel == 19.0f) {

			if (_lmins.lives == 3 && backFlipCount >= 2f && _tmins.internalTimer <= 120f) {

				starsEarned = 3;

			} else if (_lmins.lives == 3 && _tmins.internalTimer <= 120f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3 && backFlipCount >= 2f) {

				starsEarned = 2;

			} else if (backFlipCount >= 2f && _tmins.internalTimer <= 120f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3) {

				starsEarned = 1;

			} else if (backFlipCount >= 2f) {

				starsEarned = 1;

			} else if (_tmins.internalTimer <= 120f) {

				starsEarned = 1;

			} else {
				starsEarned = 0;
			}
			PlayerPrefs.SetInt ("starget", PlayerPrefs.GetInt ("starget") + starsEarned);

		} else if (currentLevel == 20.0f) {

			// Level 20 has only two conditions: both give 3 stars, either one gives 2, and neither
			// still gives 1.
			if (_lmins.lives == 3 && _tmins.internalTimer <= 60f) {

				starsEarned = 3;

			} else if (_tmins.internalTimer <= 60f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3) {

				starsEarned = 2;

			} else {
				starsEarned = 1;
			}

			PlayerPrefs.SetInt ("starget", PlayerPrefs.GetInt ("starget") + starsEarned);

		} else if (currentLevel == 1.0f) {
			// Level 1 tests flips and lives only, so a run with neither still earns 1 star.
			if (backFlipCount >= 1.0f && _lmins.lives == 3) {

				starsEarned = 3;

			} else if (_lmins.lives == 3) {
				
				starsEarned = 2;

			} else if (backFlipCount >= 1.0f) {
				
				starsEarned = 2;

			} else {
				starsEarned = 1;
			}

			PlayerPrefs.SetInt ("starget", PlayerPrefs.GetInt ("starget") + starsEarned);

		} else if (currentLevel == 2.0f) {

			// The 3-star check here does not look at lives.
			if ((backFlipCount >= 1f) && _tmins.internalTimer <= 90f) {

				starsEarned = 3;

			} else if (_lmins.lives == 3) {

				starsEarned = 2;

			} else if (_tmins.internalTimer <= 90f) {

				starsEarned = 2;
			
			} else {
				starsEarned = 1;
			}
			PlayerPrefs.SetInt ("starget", PlayerPrefs.GetInt ("starget") + starsEarned);
			
		} else if (currentLevel == 3.0f) {
			// Level 3 combines lives, one flip and an 80 s limit; e.g. 1 life, 1 flip and 70 s
			// give 2 stars.
			if (_lmins.lives == 3 && backFlipCount >= 1.0f && _tmins.internalTimer <= 80f) {

				starsEarned = 3;

			} else if (_lmins.lives == 3 && _tmins.internalTimer <= 80f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3 && backFlipCount >= 1.0f) {

				starsEarned = 2;

			} else if (backFlipCount >= 1.0f && _tmins.internalTimer <= 80f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3) {

				starsEarned = 1;

			} else if (backFlipCount >= 1.0f) {

				starsEarned = 1;

			} else if (_tmins.internalTimer <= 80f) {

				starsEarned = 1;

			} else {
				starsEarned = 0;
			}
			PlayerPrefs.SetInt ("starget", PlayerPrefs.GetInt ("starget") + starsEarned);


		} else if (currentLevel == 4.0f) {
			// Level 4 has the tightest limit of these sets, 50 s, along with 2 flips.
			if (_lmins.lives == 3 && backFlipCount >= 2f && _tmins.internalTimer <= 50f) {

				starsEarned = 3;

			} else if (_lmins.lives == 3 && _tmins.internalTimer <= 50f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3 && backFlipCount >= 2f) {

				starsEarned = 2;

			} else if (backFlipCount >= 2f && _tmins.internalTimer <= 50f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3) {

				starsEarned = 1;

			} else if (backFlipCount >= 2f) {

				starsEarned = 1;

			} else if (_tmins.internalTimer <= 50f) {

				starsEarned = 1;

			} else {
				starsEarned = 0;
			}
			PlayerPrefs.SetInt ("starget", PlayerPrefs.GetInt ("starget") + starsEarned);

		} else if (currentLevel == 5.0f) {

			if (_lmins.lives == 3 && _tmins.internalTimer <= 60f && maxAirTimeRecorded >= 2f) {

				starsEarned = 3;

			} else if (_lmins.lives == 3 && maxAirTimeRecorded >= 2f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3 && _tmins.internalTimer <= 60f) {

				starsEarned = 2;

			} else if (_tmins.internalTimer <= 60f && maxAirTimeRecorded >= 2f) {

				starsEarned = 2;

			} else if (_lmins.lives == 3) {

				starsEarned = 1;

			} else if (_tmins.internalTimer <= 60f) {

				starsEarned = 1;

			} else if (maxAirTimeRecorded >= 2f) {

				starsEarned = 1;

			} else {
				starsEarned = 0;
			}
			PlayerPrefs.SetInt ("starget", PlayerPrefs.GetInt ("starget") + starsEarned);

		} 
	}
    /// <summary>
    /// Each achievement is reported only while the user is signed in and its flag key is absent.
    /// The flag is set in the callback once the report succeeded, so a failed one is tried again.
    /// </summary>
    public void Achievements() {
        // starget grows by each finish's stars, replays included, so the 30 and 15 star thresholds
        // can be reached by repeating levels.
        if (PlayerPrefs.GetInt("starget") >=30)
        {
            if (!PlayerPrefs.HasKey("KeenRider"))
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_KEEN_RIDER", 100, (bool success) => { if (!success) return; PlayerPrefs.SetInt("KeenRider", 1); PlayerPrefs.Save(); });
                }
            }
        }
        // This and some later checks test only whether a progress key exists, not its value.
        if (PlayerPrefs.HasKey("130321"))
        {
            if (!PlayerPrefs.HasKey("NailedIt"))
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_NAILED_IT", 100, (bool success) => { if (!success) return; PlayerPrefs.SetInt("NailedIt", 1); PlayerPrefs.Save(); });
                }
            }
        }
        if (PlayerPrefs.GetInt("starget") >= 15)
        {
            if (!PlayerPrefs.HasKey("Invincible"))
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_INVINCIBLE", 100, (bool success) => { if (!success) return; PlayerPrefs.SetInt("Invincible", 1); PlayerPrefs.Save(); });
                }
            }
        }
        if (PlayerPrefs.HasKey("81"))
        {
            if (!PlayerPrefs.HasKey("EasyRide"))
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_EASY_RIDE", 100, (bool success) => { if (!success) return; PlayerPrefs.SetInt("EasyRide", 1); PlayerPrefs.Save(); });
                }
            }
        }
        // "wtwo" is written by WorldUnlocKFunction once "wones" reaches 15.
        if (PlayerPrefs.HasKey("wtwo"))
        {
            if (!PlayerPrefs.HasKey("Daring"))
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_DARING", 100, (bool success) => { if (!success) return; PlayerPrefs.SetInt("Daring", 1); PlayerPrefs.Save(); });
                }
            }
        }
        if (PlayerPrefs.HasKey("wthree"))
        {
            if (!PlayerPrefs.HasKey("ExpertRider"))
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_EXPERT_RIDER", 100, (bool success) => { if (!success) return; PlayerPrefs.SetInt("ExpertRider", 1); PlayerPrefs.Save(); });
                }
            }
        }
        if (PlayerPrefs.HasKey("53"))
        {
            if (!PlayerPrefs.HasKey("Thriller"))
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_THRILLER", 100, (bool success) => { if (!success) return; PlayerPrefs.SetInt("Thriller", 1); PlayerPrefs.Save(); });
                }
            }
        }
        // The coin total "ca" includes the halves paid in starsFunc and Update.
        if (PlayerPrefs.GetInt("ca") >= 20000)
        {
            if (!PlayerPrefs.HasKey("Jackpot"))
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_JACKPOT", 100, (bool success) => { if (!success) return; PlayerPrefs.SetInt("Jackpot", 1); PlayerPrefs.Save(); });
                }
            }
        }
        // No code in this class writes "crashcount"; it is only read here.
        if (PlayerPrefs.GetInt("crashcount")>=20)
        {
            if (!PlayerPrefs.HasKey("Jackpotcrash"))
            {
                if (Social.localUser.authenticated)
                {
                    // The flag key saved for this achievement is "Jackpotcrash", not a name
                    // matching the achievement id.
                    Social.ReportProgress("ACHIEVEMENT_ID_CRASH", 100, (bool success) => { if (!success) return; PlayerPrefs.SetInt("Jackpotcrash", 1); PlayerPrefs.Save(); });
                }
            }
        }
    }
}

/*
 * Runs the main menu: the world-select and level-select screens, the cash/shop panel, the exit and
 * info dialogs, world unlock purchases and achievements. PlayerPrefs holds the cash balance "ca"
 * and the unlock flags. Button handlers mostly set bool fields, and Update reads them every frame
 * to ease the main camera toward cmTransform or back to cameraOriginalTransform and to play panel
 * animations. Delayed Invoke calls (LevelSelectAnimPlayFunc, ButtonPlay, FlagFalse) clear those
 * flags, so each transition lasts a fixed time rather than until the camera arrives. The three
 * world-selection bools are only ever set to true in this class.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour {

	/// <summary>
	/// Tween for the popup that opens together with cashPannelBG when a locked world is tapped or
	/// an unlock cannot be paid; InsufficientCross plays it in reverse.
	/// </summary>
	public TweenPosition TweenInsufficient;

	//***************************Achievements**********************************/

	public void showMyAchievement () {
		// If the user is already signed in, the achievements UI opens at once; otherwise a sign-in
		// is requested first.
		if (Social.localUser.authenticated)
		{
			Social.ShowAchievementsUI ();
		} 
		else 
		{
			Social.localUser.Authenticate ((bool success) => {
				// The callback opens the UI without checking success.
				Social.ShowAchievementsUI ();
			});
		}
	}


		/// <summary>
		/// True while a world's level list is open; set by the LevelSelect handlers and cleared by
		/// BackMenu and LevelSelectFunc.
		/// </summary>
		public bool levelselect;

		public bool worldSelectBack;
	
		public Transform cameraOriginalTransform;

		public GameObject cashPannelBG;

		public GameObject RemoveAdsDulImag;
	
		/// <summary>
		/// True while the cash panel is open; it blocks Update's level-list branch and makes
		/// BackMenu do nothing until CashPannelBack clears it.
		/// </summary>
		public bool cashPannel;

		/// <summary>
		/// While true and a level list is open, Update snaps that world's scroll panel back to
		/// anchored zero each frame; FlagFalse clears it one second later.
		/// </summary>
		public bool flag;

		/// <summary>
		/// One scroll panel per world, paired in order with exprHorzPannel, exprHorzPannel_C and
		/// exprHorzPannel_D.
		/// </summary>
		public RectTransform _HorzPannel;
		public RectTransform _HorzPannel2;
		public RectTransform _HorzPannel3;

		public ScrollRect _instanceScrollRect;

		public Animator exitAnim;

		public GameObject cashPannelBG_start;

		void Start()
        {
			// A stored "Modes" of 1 sends the menu straight into world select on load; it is then
			// changed to 2 so this happens only once.
			if (PlayerPrefs.GetInt("Modes") == 1)
			{
       			CameraLerp(); 
       			PlayerPrefs.SetInt ("Modes",2);
			}

			cashPannelBG_start.SetActive(false);
			// Replaces the Inspector value with the ScrollRect on this object, which
			// centerToCompareFunc uses.
			_instanceScrollRect = gameObject.GetComponent<ScrollRect>();

			// A missing key reads as 0, so the first launch grants 200 cash, and FirstTimeCoin
			// keeps the grant from repeating.
			if(PlayerPrefs.GetInt ("FirstTimeCoin") == 0)
			{
				PlayerPrefs.SetInt ("ca",200);
				PlayerPrefs.SetInt ("FirstTimeCoin",1);
			}
        }

        public Transform cmTransform;

		public Animator ButtonOneAnimator;
		public Animator ButtonTwoAnimator;
		public Animator ButtonTHree;

		public Animator exprHorzPannel;
		public Animator exprHorzPannel_C;
		public Animator exprHorzPannel_D;


		public Animator topPannel;

		public Animator bottomPannel;

		public Animator backPannel;

		public GameObject levelSelectPannel;

		/// <summary>
		/// True while the camera eases toward cmTransform for world select.
		/// </summary>
		public bool levelSelecttranslate;

		/// <summary>
		/// True while the camera eases back to cameraOriginalTransform.
		/// </summary>
		public bool menuselcttranslate;

		public Button strButton;

		public bool jungleSelect;

		public bool coalSelect;

		public bool desertSelect;

		public GameObject UIPannel;

		public AudioSource _clickSound;

		public Animator _gameInfo;

		public GameObject _worldTwoObject;
		public GameObject _worldThreeObject;
		public Text cashText;
		public Text cashTextStore;

		//--------Shop Upgrade----------

		public GameObject UnlockAllMode_Hide;
		public GameObject DoubleCash_Hide;
		public GameObject UnlockFullGame_Hide;

		//----------------------

		public int rand;
		
		public Text VersionNo;

		void Update()
		{
			// Shop state is polled from PlayerPrefs every frame, so a purchase made elsewhere
			// shows up without any event.
			VersionNo.text = Application.version;
			
			if(PlayerPrefs.GetInt("UnlockAllMode") == 1)
        	{
            	UnlockAllMode_Hide.SetActive(false);
        	}
        	if(PlayerPrefs.GetInt("DoubleCoinsx2") == 1)
        	{
            	DoubleCash_Hide.SetActive(true);
        	}
  			if(PlayerPrefs.GetInt("UnlockAllMode") == 1 && PlayerPrefs.GetInt("ModeOne") == 1 && PlayerPrefs.GetInt("ModeTwo") == 1 && PlayerPrefs.GetInt("ModeThree") == 1)
        	{
        	    UnlockFullGame_Hide.SetActive(true);
        	}


            // Escape opens the exit dialog only while the start button is visible, that is, on the
            // main menu and not during world select.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (strButton.gameObject.activeSelf)
                {
                    ExitTap();
                }
            }

					

			if(levelSelecttranslate)
			{
				strButton.gameObject.SetActive(false);
				ButtonOneAnimator.SetBool("Transt",true);
				ButtonTwoAnimator.SetBool("Transt",true);
				ButtonTHree.SetBool("Transt",true);

				// Each frame covers a fixed share of the remaining gap: at 60 fps, 5.8/60 is about
				// 0.097 of the gap. The camera therefore slows as it nears the target.
				Camera.main.transform.position = Vector3.Lerp (Camera.main.transform.position, cmTransform.position, 5.8f * Time.deltaTime);
				Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, cmTransform.rotation, 5.8f * Time.deltaTime);
				// This is scheduled on every frame while the flag is set, so several calls queue
				// up. The first, 0.2 s later, clears levelSelecttranslate and ends the camera
				// move.
				Invoke("LevelSelectAnimPlayFunc",0.2f);
			}

			// Runs every frame while a world's level list is shown and the cash panel is closed.
			if(levelselect && !cashPannel)
			{
				if(flag)
				{
					 // Only the active world's panel is reset, and each frame schedules another
					 // FlagFalse.
					 if(exprHorzPannel.gameObject.activeSelf)
					 {
					 	    _HorzPannel.anchoredPosition = Vector2.zero;
					 	    Invoke ("FlagFalse",1f);
					 }
					 if(exprHorzPannel_C.gameObject.activeSelf)
					 {
					 	    _HorzPannel2.anchoredPosition = Vector2.zero;
					 	    Invoke ("FlagFalse",1f);
					 }
					 if(exprHorzPannel_D.gameObject.activeSelf)
					 {
					 	    _HorzPannel3.anchoredPosition = Vector2.zero;
					 	    Invoke ("FlagFalse",1f);
					 }

				}
				

				// Clearing both camera flags stops any camera easing while the level list is open.
				levelSelecttranslate = false;
				menuselcttranslate = false;

				backPannel.Play("WorldSelectPannelReverse");

				if(jungleSelect)
				{
					exprHorzPannel.Play("ExprHorzPannel");
				}

				if(coalSelect)
				{
					exprHorzPannel_C.Play("ExprHorzPannel");
				}

				if(desertSelect)
				{
					exprHorzPannel_D.Play("ExprHorzPannel");
				}
			}

				// Set by BackMenu; the camera eases back until ButtonPlay clears the flag 0.6 s
				// later.
				if(menuselcttranslate)
				{
					strButton.gameObject.SetActive(true);

					topPannel.Play("LevelSelectTopPannelAnimReverse");
					bottomPannel.Play("BottomPaneelAnimationReverse");
					if(!levelselect)
					{
						backPannel.Play("WorldSelectPannelReverse");
					}

					Camera.main.transform.position = Vector3.Lerp (Camera.main.transform.position, cameraOriginalTransform.position, 5.8f * Time.deltaTime);
					Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, cameraOriginalTransform.rotation, 5.8f * Time.deltaTime);

				ButtonOneAnimator.SetBool("Transt",false);

				ButtonTwoAnimator.SetBool("Transt",false);

				ButtonTHree.SetBool("Transt",false);

				Invoke("ButtonPlay",0.6f);
				
			}

			
		}
		public void StartFunc()
				{
				print("Clicked Received");

				}

		/// <summary>
		/// Starts world select: it shows an interstitial ad through the shared AdMobFinal instance,
		/// shows the background and starts the camera move that Update carries out.
		/// </summary>
		public void CameraLerp()
		{
			AdMobFinal.admob_AdsInstance.showInterstitialAd();
			cashPannelBG_start.SetActive(true);
			_clickSound.Play();

			levelSelecttranslate = true;
			print("click Received");
		}
					

					/// <summary>
					/// Reached only through Invoke from Update; it slides in the world-select
					/// panels and ends the camera move.
					/// </summary>
					public void LevelSelectAnimPlayFunc()
					{
						topPannel.Play("LevelSelectTopPannelAnim");
						bottomPannel.Play("BottomPaneelAnimation");
						backPannel.Play("WorldSelectPannel");
						levelSelecttranslate = false;
					}

		/// <summary>
		/// Steps back one screen. From a level list it keeps the background and reverses the world
		/// panel through LevelSelectFunc. From world select it starts the camera return. It is
		/// ignored while the cash panel is open.
		/// </summary>
		public void BackMenu()
		{
			if(PlayerPrefs.GetInt("BackAds") == 1)
			{
				// The "BackAds" value of 1 written by the LevelSelect handlers becomes 2 here.
				PlayerPrefs.SetInt("BackAds",2);
			}
			flag = false;
			if(!flag)
			{
				cashPannelBG_start.SetActive(false);
				if(!cashPannel)
				{
					_clickSound.Play();
					if(!levelselect)
					{
						menuselcttranslate = true;
					}
					if(levelselect)
					{
						cashPannelBG_start.SetActive(true);
					}
					LevelSelectFunc();
					levelselect = false;
				}
			}
		}

		/// <summary>
		/// The jungle world has no lock. It hides the other two panels so only one world panel is
		/// active, and sets flag so Update re-centres its scroll.
		/// </summary>
		public void LevelSelectJingle()
		{
			PlayerPrefs.SetInt ("BackAds",1);
			_clickSound.Play();

			exprHorzPannel.gameObject.SetActive(true);
			levelselect = true;
			jungleSelect = true;
			flag = true;

			exprHorzPannel_C.gameObject.SetActive(false);
			exprHorzPannel_D.gameObject.SetActive(false);
		}

		public void LevelSelectCoal()
		{
			print("gggggg");
			PlayerPrefs.SetInt ("BackAds",1);
			_clickSound.Play();

			// The coal world opens if "wtwo" exists with any value, if all modes are unlocked, or
			// if "OfferPromp" is 1.
			if(PlayerPrefs.HasKey("wtwo") || PlayerPrefs.GetInt("UnlockAllMode") == 1 || PlayerPrefs.GetInt("OfferPromp") == 1)
			{
			exprHorzPannel_C.gameObject.SetActive(true);
			levelselect = true;
			coalSelect = true;
			flag = true;

			exprHorzPannel.gameObject.SetActive(false);
			exprHorzPannel_D.gameObject.SetActive(false);
			}

			else
			{
				// The popup appears only when cash is below 15000, the price WorldTwoUnlock
				// charges.
				if(PlayerPrefs.GetInt("ca") < 15000)
				{
				cashPannelBG.SetActive(true);
				TweenInsufficient.PlayForward();
				}
			}

		}

		public void InsufficientCross()
		{
			TweenInsufficient.PlayReverse();
			cashPannelBG.SetActive(false);
			Debug.Log("InsufficientCross");
		}

		public void LevelSelectDesert()
		{
			PlayerPrefs.SetInt ("BackAds",1);
			_clickSound.Play();

				// Unlike the coal world, there is no offer check here, and a locked desert world
				// shows the popup whatever the cash.
				if(PlayerPrefs.HasKey("wthree") || PlayerPrefs.GetInt("UnlockAllMode") == 1)
				{
				exprHorzPannel_D.gameObject.SetActive(true);
				levelselect = true;
				desertSelect = true;
				flag = true;

				exprHorzPannel.gameObject.SetActive(false);
				exprHorzPannel_C.gameObject.SetActive(false);
				}

				else
				{
				cashPannelBG.SetActive(true);
				TweenInsufficient.PlayForward();
				}

		}
					public void ButtonPlay()
					{
						menuselcttranslate = false;
					}

					/// <summary>
					/// Plays the reverse animation of every world panel whose selection bool is
					/// set, then brings back the world-select panel.
					/// </summary>
					public void LevelSelectFunc()
					{
						Debug.Log(" Level Select Reverse Function Called");

						levelselect = false;

						if(jungleSelect)
						{
							exprHorzPannel.Play("ExprHorzPannelReverse");
						}

						if(coalSelect)
						{
							exprHorzPannel_C.Play("ExprHorzPannelReverse");
						}

						if(desertSelect)
						{
							exprHorzPannel_D.Play("ExprHorzPannelReverse");
						}

						backPannel.Play ("WorldSelectPannel");
					}

	public void centerToCompareFunc()
	{
		_instanceScrollRect.rectWorking = true;
	}

		public void FlagFalse()
		{
			flag = false;
		}

		/// <summary>
		/// Opens the cash panel over whichever screen is showing and hides that screen's panels.
		/// Setting cashPannel pauses Update's level-list branch until CashPannelBack.
		/// </summary>
		public void CashPannelCLick()
		{
			cashPannel = true;
			_clickSound.Play();

			cashPannelBG.SetActive(true);

			if(levelselect)
			{
				if(jungleSelect)
				{
					exprHorzPannel.Play ("ExprHorzPannelReverse");

					UIPannel.GetComponent<Animator>().SetBool("CaspPanAnim",true);

					topPannel.Play("LevelSelectTopPannelAnimReverse");
					bottomPannel.Play("BottomPaneelAnimationReverse");	
					exprHorzPannel.Play("ExprHorzPannelReverse");
				}

				if(coalSelect)
				{
					exprHorzPannel_C.Play ("ExprHorzPannelReverse");

					UIPannel.GetComponent<Animator>().SetBool("CaspPanAnim",true);
					
					topPannel.Play("LevelSelectTopPannelAnimReverse");
					bottomPannel.Play("BottomPaneelAnimationReverse");
				}
				
				if(desertSelect)
				{
					exprHorzPannel_D.Play ("ExprHorzPannelReverse");

					UIPannel.GetComponent<Animator>().SetBool("CaspPanAnim",true);
					
					topPannel.Play("LevelSelectTopPannelAnimReverse");
					bottomPannel.Play("BottomPaneelAnimationReverse");
				}
			}

			if(!levelselect)
			{
				backPannel.Play("WorldSelectPannelReverse");

				UIPannel.GetComponent<Animator>().SetBool("CaspPanAnim",true);
				
				topPannel.Play("LevelSelectTopPannelAnimReverse");
				bottomPannel.Play("BottomPaneelAnimationReverse");
			}
		}

		/// <summary>
		/// Closes the cash panel and restores the screen under it. In a level list, only the first
		/// world whose selection bool is set is restored (else-if chain). flag is set so Update
		/// snaps that panel and schedules FlagFalse.
		/// </summary>
		public void CashPannelBack()
		{
			print("CashPannelBack");
			flag = false;
			if(!flag)
			{
				cashPannelBG.SetActive(false);
				if(cashPannel)
				{
					_clickSound.Play();
					cashPannel = false;
					if(!levelselect)
					{			
					UIPannel.GetComponent<Animator>().SetBool("CaspPanAnim",false);

					backPannel.Play("WorldSelectPannel");

					topPannel.Play("LevelSelectTopPannelAnim");
					bottomPannel.Play("BottomPaneelAnimation");
					}

					if(levelselect)
					{
						 if(jungleSelect)
						 {
						UIPannel.GetComponent<Animator>().SetBool("CaspPanAnim",false);

					topPannel.Play("LevelSelectTopPannelAnim");
					bottomPannel.Play("BottomPaneelAnimation");

				    		flag = true;
							_HorzPannel.anchoredPosition = Vector2.zero;
						 }
						else if(coalSelect)
						{
							
						UIPannel.GetComponent<Animator>().SetBool("CaspPanAnim",false);

					topPannel.Play("LevelSelectTopPannelAnim");
					bottomPannel.Play("BottomPaneelAnimation");

						flag = true;
							_HorzPannel2.anchoredPosition = Vector2.zero;
						}
						else if(desertSelect)
						{
							
						UIPannel.GetComponent<Animator>().SetBool("CaspPanAnim",false);

					topPannel.Play("LevelSelectTopPannelAnim");
					bottomPannel.Play("BottomPaneelAnimation");

							flag = true;
							_HorzPannel3.anchoredPosition = Vector2.zero;
						}
					}
				}
			}
		}

				
		//	Exit Button Codes

		public void NoTap()
		{
			cashPannelBG.SetActive(false);
			exitAnim.SetBool("ExiTbutton",false);
			ButtonOneAnimator.gameObject.SetActive(true);
			ButtonTwoAnimator.gameObject.SetActive(true);
			ButtonTHree.gameObject.SetActive(true);
		}

		public void ExitTap()
		{
			// The integer overload excludes the upper bound, so rand is 1 to 5; it is only
			// printed.
			rand = UnityEngine.Random.Range(1,6);
			print("rand" + rand);
			AdMobFinal.admob_AdsInstance.showInterstitialAd();
			if(PlayerPrefs.GetInt("na") != 1)
			{
				exitAnim.SetBool("ExiTbutton",true);
				cashPannelBG.SetActive(true);
				ButtonOneAnimator.gameObject.SetActive(false);
				ButtonTwoAnimator.gameObject.SetActive(false);
				ButtonTHree.gameObject.SetActive(false);
	
			}
			else
			{
				exitAnim.SetBool("ExiTbutton",true);
				cashPannelBG.SetActive(true);
				ButtonOneAnimator.gameObject.SetActive(false);
				ButtonTwoAnimator.gameObject.SetActive(false);
				ButtonTHree.gameObject.SetActive(false);
			}
		}

		public void GameInfoTap()
		{
			_gameInfo.SetBool("info",true);
			ButtonOneAnimator.gameObject.SetActive(false);
			ButtonTwoAnimator.gameObject.SetActive(false);
			ButtonTHree.gameObject.SetActive(false);

		}

		public void GameInfoBack()
		{
			_gameInfo.SetBool("info",false);
			ButtonOneAnimator.gameObject.SetActive(true);
			ButtonTwoAnimator.gameObject.SetActive(true);
			ButtonTHree.gameObject.SetActive(true);
		}




		//---------- Promotional URL's ----------------

        public void ImageOneUrl()
        {
            // A non-empty s1Link from Sprite_Saver takes priority over the fixed store page.
            if(Sprite_Saver._Instance.s1Link != string.Empty)
            {
                Application.OpenURL(Sprite_Saver._Instance.s1Link);
            }

            else
            {
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stuntbike");
            }
        }

        public void ImageTwoUrl()
        {
            if(Sprite_Saver._Instance.s1Link != string.Empty)
            {
                Application.OpenURL(Sprite_Saver._Instance.s1Link);
            }
           
            else
            {   Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stuntbike");
            }

        }

		public void MoreGamesURL()
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}

		public void PrivacyPolicyURL()
		{
			Application.OpenURL("http://studio.example/privacy-policy.html");
		}

		
		//------------- World 2 Unlock ------------//

		public void WorldTwoUnlock()
		{
			print("mmmmmmmmmmmmmmm");
			// Costs 15000. Writing "wtwo" lets LevelSelectCoal's HasKey check pass from then on.
			if(PlayerPrefs.GetInt("ca") >= 15000)
			{
				PlayerPrefs.SetInt("wtwo",1);
				PlayerPrefs.SetInt("wtwos",0);

				// On the world object, child 0 is hidden and child 2 shown.
				_worldTwoObject.transform.GetChild(0).gameObject.SetActive(false);
				_worldTwoObject.transform.GetChild(2).gameObject.SetActive(true);

				// For example, 20000 cash becomes 5000 and the store text shows 5000.
				PlayerPrefs.SetInt("ca", PlayerPrefs.GetInt("ca") - 15000);

				cashTextStore.text = PlayerPrefs.GetInt("ca").ToString();

				// The achievement is reported only when already signed in; the callback writes
				// Daring only when success is true.
				if (Social.localUser.authenticated)
				{
					Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_1", 100.0f, (bool success) => {
						if (!success) return;
						PlayerPrefs.SetInt("Daring",1);
						PlayerPrefs.Save();
					});
				} 
				// Saves at once rather than waiting for the app to quit; the achievement callback
				// saves again on its own.
				PlayerPrefs.Save();
			}
			else
			{
				cashPannelBG.SetActive(true);
				TweenInsufficient.PlayForward();
			}

		}

		
		//-------------- World 3 Unlock ------------//

		public void worldThreeUnlock()
		{
			// Costs 30000 and writes "wthree", which LevelSelectDesert checks with HasKey.
			if(PlayerPrefs.GetInt("ca") >= 30000)
			{
				PlayerPrefs.SetInt("wthree",1);
				PlayerPrefs.SetInt("wthrees",0);

				_worldThreeObject.transform.GetChild(0).gameObject.SetActive(false);
				_worldThreeObject.transform.GetChild(2).gameObject.SetActive(true);

				PlayerPrefs.SetInt("ca", PlayerPrefs.GetInt("ca") - 30000);

				cashTextStore.text = PlayerPrefs.GetInt("ca").ToString();


				if (Social.localUser.authenticated)
				{
					// The callback writes ExpertRider only when success is true.
					Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_2", 100.0f, (bool success) => {
						if (!success) return;
						PlayerPrefs.SetInt("ExpertRider",1);
						PlayerPrefs.Save();
					});
				} 
				PlayerPrefs.Save();
			}
			else
			{
				cashPannelBG.SetActive(true);
				TweenInsufficient.PlayForward();
			}
		}

}

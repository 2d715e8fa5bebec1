/*
 * Runs one level's gameplay scene. On Start it keeps only the car whose name matches the saved
 * selection, builds a game timer, wires the GUI and dialog click events to handlers here, and
 * slides the level name label in with a tween. The tween callbacks f1 and f2 then unpause play and
 * start the timer, so steering and timing begin only after the intro. Pause, restart and exit go
 * through IMGUI dialogs, while the end-of-level buttons are hit by raycasts in Update.
 * SetGameOverWithCrash ends the level, computes a score from level, time, lives and car score, and
 * writes cash, stars, best times and coin boxes to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamePlayScript : MonoBehaviour
{
	/// <summary>
	/// Replaced with a new instance in Start, so any value assigned in the Inspector is discarded.
	/// </summary>
	public GameGUI gameGUI;

	// gameTimer (automatic incrementing timer for the whole game session)
	private GameTimer gameTimer;

	// prefab objects
	private GameObject prefab_timer;
	private GameObject prefab_game_timer;

	/// <summary>
	/// Static, so it keeps its value across scene reloads; SetGameOverWithCrash maps values 1 to 6
	/// onto life_arr for the score bonus.
	/// </summary>
	public static int life = 5;

	// classes
	private GUISkin skin_font;

	/// <summary>
	/// Static flags readable from other scripts; ResetGame clears all three when the scene starts.
	/// </summary>
	public static bool isGameOver;
	public static bool isGamePaused;
	public static bool isCrashed;

	/// <summary>
	/// The child of Cars left active in Start; start, pause, crash and sound messages are sent to
	/// its CarController.
	/// </summary>
	private GameObject selectedCar;
	private ArrayList cars_array;

	// scores
	private int totalcash;
	private int totalcoins; //per level
	private int highscore;

	private int level;


	//game start
	private bool isGameStarted;

	// dialogs
	private GamePauseDialog pauseDialog;
	private GameOverDialog gameOverDialog;
	private ConfirmationExitDialog exitDialog;
	private ConfirmationRestartDialog restartDialog;

	/// <summary>
	/// Drawn full-screen behind whichever IMGUI dialog is showing.
	/// </summary>
	private Texture2D bg_transparent;

	public GameObject loading;

	/// <summary>
	/// End-of-level panel; its sprite is swapped to timeup, crashed or Completed, and children 0, 1
	/// and 2 are switched on depending on the outcome.
	/// </summary>
	public GameObject GameOverDialogue;
	public Sprite timeup, crashed, Completed;


	//text show on dialog
	public GameObject Cashshow;
	public GameObject Timeshow;

	/// <summary>
	/// Scene objects compared with the raycast hit in Update so they act as buttons.
	/// </summary>
	public GameObject Mainmenu, Restart, Next, leaderBoard, submitScore;
	public Camera hcamera;

	RaycastHit hit;

	[HideInInspector]
	public static bool StopSteer;



	// set values back to defaults
	private void ResetGame ()
	{
		isGameOver = false;
		isGamePaused = false;
		isCrashed = false;

		totalcash = PlayerPrefs.GetInt ("cash", 0);
		totalcoins = 0;

		gameTimer.Resume ();

		isGameStarted = false;

	}




	/// <summary>
	/// Runs before Start: hides the banner and preloads the end-of-game interstitial so it can be
	/// shown on game over or restart.
	/// </summary>
	private void Awake ()
	{
		MoPubAds.hideBanner ();
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);

	}



	// Use this for initialization
	private GameObject chartboostPrefab;
	private GameObject vehicalesParent;

	void Start ()
	{
		chartboostPrefab = Resources.Load ("Chartboost") as GameObject;
		Instantiate (chartboostPrefab, transform.position, transform.rotation);

		vehicalesParent = GameObject.Find ("Cars");

		// Every child of Cars whose name differs from the saved SelectedTractor is disabled; the
		// match is then found by tag, so its tag must equal the saved name.
		for (int i = 0; i < vehicalesParent.transform.childCount; i++) {
			if ((vehicalesParent.transform.GetChild (i)).name != PlayerPrefs.GetString ("SelectedTractor")) {
				
				(vehicalesParent.transform.GetChild (i)).gameObject.SetActive (false);
			} else {
				
				selectedCar = GameObject.FindGameObjectWithTag (PlayerPrefs.GetString ("SelectedTractor"));
			}
		}

		// The scene index doubles as the level number: the name texture uses level - 3 and the
		// per-level arrays use level - 4, so scene 4 reads array entry 0 and texture Names/l1.
		level = Application.loadedLevel;
		label = GameObject.Find ("Label");
		GUITexture labelTexture = (GUITexture)label.GetComponent (typeof(GUITexture));
		labelTexture.texture = (Texture2D)Resources.Load ("Names/l" + (level - 3), typeof(Texture2D));




		// One entry per level, indexed by scene index minus 4, so twenty entries cover scenes 4 to
		// 23. SetGameOverWithCrash uses the raw worst time for the time bonus and both times
		// multiplied by 4 for star tiers.
		Level_BestTime = new int[] { 15, 18, 20, 23, 18, 18, 25, 20, 26, 19, 34, 42, 30, 42, 42, 32, 23, 28, 44, 34 };
		Level_WorstTime = new int[] { 30, 30, 30, 120, 60, 30, 50, 50, 55, 35, 50, 50, 60, 120, 120, 120, 60, 60, 120, 120 };
		CoinDelay_Array = new int[] { 10, 10, 10, 10, 10, 17, 20, 17, 18, 15, 23, 21, 20, 21, 30, 35, 18, 20, 27, 27 };


		levelName = (Texture2D)Resources.Load ("Names/l" + (level - 3), typeof(Texture2D));



		Screen.orientation = ScreenOrientation.LandscapeLeft;


		PlayerPrefs.SetFloat ("gametime", 2000.0f);

		LoadGamePlaySounds ();
		cars_array = new ArrayList ();


		totalcash = PlayerPrefs.GetInt ("score", 0);
		totalcoins = 0;

		PlayerPrefs.SetInt ("car1", 1);



		// prefabs
		prefab_timer = new GameObject ("Timer");
		prefab_timer.AddComponent ("Timer");

		prefab_game_timer = new GameObject ("GameTimer");
		prefab_game_timer.AddComponent ("GameTimer");

		// gameTimer
		gameTimer = CreateGameTimer (60); // 1hour = 3600
		// Deactivated only after cloning, so the clone made in CreateGameTimer stays active while
		// this template stays inert; the same holds for prefab_timer.
		prefab_game_timer.SetActive (false);


		prefab_timer.SetActive (false);


		gameGUI = new GameGUI ();

		// Button presses in the GUI and dialogs are forwarded as events to the private handlers in
		// this class.
		gameGUI.MainMenu_Button_Pause_OnClick += new GameGUI.OnClickEvent (MainMenu_Button_Pause_OnClick);

		// create dialogs
		pauseDialog = new GamePauseDialog ();
		// subscribe dialog's events
		pauseDialog.Button_Restart_OnClick += new GamePauseDialog.OnClickEvent (Button_Restart_OnClick);
		pauseDialog.Button_Resume_OnClick += new GamePauseDialog.OnClickEvent (Button_Resume_OnClick);
		pauseDialog.Button_MainMenu_OnClick += new GamePauseDialog.OnClickEvent (Button_MainMenu_OnClick);

		exitDialog = new ConfirmationExitDialog ();
		exitDialog.Exit_Button_Yes_OnClick += new ConfirmationExitDialog.OnClickEvent (Exit_Button_Yes_OnClick);
		exitDialog.Exit_Button_No_OnClick += new ConfirmationExitDialog.OnClickEvent (Exit_Button_No_OnClick);

		restartDialog = new ConfirmationRestartDialog ();
		restartDialog.Restart_Button_Yes_OnClick += new ConfirmationRestartDialog.OnClickEvent (Restart_Button_Yes_OnClick);
		restartDialog.Restart_Button_No_OnClick += new ConfirmationRestartDialog.OnClickEvent (Restart_Button_No_OnClick);

		bg_transparent = Resources.Load ("bg_transparent", typeof(Texture2D)) as Texture2D;

		skin_font = Resources.Load ("GUISkins/Game Play/Button_Menu", typeof(GUISkin)) as GUISkin;

		// Must come after CreateGameTimer because ResetGame calls gameTimer.Resume.
		ResetGame ();

		transform.tag = "GamePlay";


		// Slides the level label in; when it finishes iTween calls f1 by name on this object,
		// which starts the rest of the intro chain.
		iTween.MoveTo (label, iTween.Hash ("x", Utils.getX (0.2f), "easetype", "easeInOutBack", "loopType", "none", "oncomplete", "f1", "oncompletetarget", gameObject));

		skin_font.label.fontSize = (int)Utils.getY (20.0f);

		// Scales the loading indicator's x by the aspect ratio against an 800x480 layout: at
		// 800x480 the factor is 480/800*800/480 = 1, so x is unchanged; at 1920x1080 it is
		// 0.6*1.78 ≈ 1.07.
		float xp = loading.transform.localPosition.x * 480.0f / 800.0f * Screen.width / Screen.height;
		loading.transform.localPosition = new Vector3 (xp, loading.transform.localPosition.y, loading.transform.localPosition.z);
	}



	private AudioClip sound_ignition, sound_win, sound_fail, sound_star, sound_touch, sound_crash, sound_coinMixer;

	/// <summary>
	/// Loads every clip once and adds the AudioSource that each PlayOneShot in this class plays
	/// through.
	/// </summary>
	void LoadGamePlaySounds ()
	{

		sound_ignition = GamePlaySounds.Sound_ignition ();
		sound_win = GamePlaySounds.Sound_win ();
		sound_fail = GamePlaySounds.Sound_fail ();
		sound_star = GamePlaySounds.Sound_star ();
		sound_touch = GamePlaySounds.Sound_touch ();
		sound_crash = GamePlaySounds.Sound_crash ();
		sound_coinMixer = GamePlaySounds.Sound_coinMixer ();

		transform.gameObject.AddComponent (typeof(AudioSource));
		transform.GetComponent<AudioSource> ().rolloffMode = AudioRolloffMode.Linear;
	}

	/// <summary>
	/// Called by name when the label's slide-in finishes: plays ignition, enables steering and
	/// unpauses the car, then queues the label's slide-out with f2 as its callback. Renaming f1 or
	/// f2 breaks these string callbacks.
	/// </summary>
	public void f1 ()
	{
		
		iTween.MoveTo (label, iTween.Hash ("x", Utils.getX (2f), "easetype", "easeInOutBack", "delay", 2.0f, "oncomplete", "f2", "oncompletetarget", gameObject));
		audio.PlayOneShot (sound_ignition);
		Rotation.canSteer = true;
		ResumeGame ();

	}

	/// <summary>
	/// Starts the game timer only once the label has left, and sets isGameStarted, which the pause
	/// button checks.
	/// </summary>
	private void f2 ()
	{
		gameTimer.StartTime ();

		isGameStarted = true;
		selectedCar.GetComponent<CarController> ().SendMessage ("isGameStarted", true);
	}

	/// <summary>
	/// Replaces the count rather than adding to it; any count of at least 1 qualifies for the coin
	/// box award on completion.
	/// </summary>
	private void Coin_Tick (int coins)
	{
		totalcoins = coins;
	}

	private void Audio_Star ()
	{
		audio.PlayOneShot (sound_star);
	}

	/// <summary>
	/// Shows the loading object before the scene change, then loads the next scene index.
	/// </summary>
	private void Button_Next_OnClick ()
	{
		

		loading.SetActive (true);

		Play_ButtonClickSound ();


		Application.LoadLevel (Application.loadedLevel + 1);

	}

	/// <summary>
	/// After game over it reloads at once with an interstitial; during play it swaps the pause
	/// dialog for a confirmation dialog.
	/// </summary>
	private void Button_Restart_OnClick ()
	{
		

		Play_ButtonClickSound ();

		if (isGameOver) {
			gameTimer.Pause ();
			MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);

			Application.LoadLevel (Application.loadedLevel);
		} else {
			restartDialog.Show ();
			pauseDialog.Hide ();
		}

	}

	/// <summary>
	/// GamePlayAd alternates between 0 and 1 on each confirmed restart. Steering is re-enabled
	/// because Rotation.canSteer is static and is not reset by the scene reload.
	/// </summary>
	private void Restart_Button_Yes_OnClick ()
	{
		if (PlayerPrefs.GetInt ("GamePlayAd") == 0) {
			Debug.Log ("Showing admob int gameplay");
			PlayerPrefs.SetInt ("GamePlayAd", 1);
		} else {
			PlayerPrefs.SetInt ("GamePlayAd", 0);
		}
		Rotation.canSteer = true;

		Play_ButtonClickSound ();

		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);

		Application.LoadLevel (Application.loadedLevel);
	}

	private void Restart_Button_No_OnClick ()
	{
		

		Play_ButtonClickSound ();

		restartDialog.Hide ();
		pauseDialog.Show ();
	}

	/// <summary>
	/// After game over it goes straight to scene 0; during play it asks for confirmation first.
	/// rateus counts trips to the menu, and -1 is a stop value that is never incremented.
	/// </summary>
	private void Button_MainMenu_OnClick ()
	{
		

		Play_ButtonClickSound ();

		if (isGameOver) {
			loading.SetActive (true);
			if (PlayerPrefs.GetInt ("rateus", 0) != -1) {
				PlayerPrefs.SetInt ("rateus", PlayerPrefs.GetInt ("rateus", 0) + 1);
			}
			PlayerPrefs.SetInt ("ad_flag", 2);
			PlayerPrefs.Save ();
			Application.LoadLevel (0);
		} else {
			exitDialog.Show ();
			pauseDialog.Hide ();
		}
	}

	private void Button_Resume_OnClick ()
	{
		

		Play_ButtonClickSound ();
		Rotation.canSteer = true;
		pauseDialog.Hide ();
		isGamePaused = false;
		ResumeGame ();
		MoPubAds.hideBanner ();

	}

	/// <summary>
	/// Ignored until f2 has set isGameStarted, so the intro cannot be paused.
	/// </summary>
	private void MainMenu_Button_Pause_OnClick ()
	{
		if (isGameStarted) {
			Rotation.canSteer = false;
			Play_ButtonClickSound ();
			pauseDialog.Show ();
			MoPubAds.showBanner ();
			isGamePaused = false;
			PauseGame ();
		}

	}

	/// <summary>
	/// Same exit path as the game-over branch of Button_MainMenu_OnClick: bump rateus, set ad_flag
	/// to 2, save, then load scene 0.
	/// </summary>
	private void Exit_Button_Yes_OnClick ()
	{
		

		loading.SetActive (true);
		Play_ButtonClickSound ();
		if (PlayerPrefs.GetInt ("rateus", 0) != -1) {
			PlayerPrefs.SetInt ("rateus", PlayerPrefs.GetInt ("rateus", 0) + 1);
		}
		PlayerPrefs.SetInt ("ad_flag", 2);
		PlayerPrefs.Save ();

		Application.LoadLevel (0);
	}

	private void Exit_Button_No_OnClick ()
	{
		

		Play_ButtonClickSound ();

		exitDialog.Hide ();
		pauseDialog.Show ();
	}

	private void PauseGame ()
	{
		gameTimer.Pause ();

		StopGameObjects (true);
	}

	private void ResumeGame ()
	{
		gameTimer.Resume ();
		StopGameObjects (false);
	}

	/// <summary>
	/// Shows the banner while stopped and hides it while playing, and passes the flag to the car's
	/// Pause handler by message.
	/// </summary>
	private void StopGameObjects (bool stop)
	{
		

		if (stop) {
			
			MoPubAds.showBanner ();
		} else {
			
			MoPubAds.hideBanner ();
		}
		selectedCar.GetComponent<CarController> ().SendMessage ("Pause", stop);

	}

	private void RateUs_Button_Sure_OnClick ()
	{
		

		Play_ButtonClickSound ();
	}

	private void Button_Continue_OnClick ()
	{
		

		Play_ButtonClickSound ();
	}

	/// <summary>
	/// Started from the crash branch; after 0.2 s it fills the crash panel. By then cash_level for
	/// this level has already been set to 0, so the panel shows 0 cash.
	/// </summary>
	IEnumerator wait ()
	{
		yield return new WaitForSeconds (.2f);

		Cashshow.SetActive (true);
		GameOverDialogue.transform.GetChild (0).gameObject.SetActive (true);
		GameOverDialogue.transform.GetChild (2).gameObject.SetActive (true);
		GameOverDialogue.transform.GetChild (2).transform.localPosition = new Vector3 (1.1f, -0.7694632f, -0.01385f);
		GameOverDialogue.GetComponent<SpriteRenderer> ().sprite = crashed;
		Cashshow.GetComponent<TextMesh> ().text = PlayerPrefs.GetInt ("cash_level" + (Application.loadedLevel - 4)).ToString ();

		Timeshow.SetActive (true);
		Timeshow.GetComponent<TextMesh> ().text = PlayerPrefs.GetString ("time");

	}

	/// <summary>
	/// Ends the level for the given GameOverReason. It first records the elapsed time and computes
	/// formula, then branches on crash, successful parking or time out to set the panel, sounds and
	/// saved progress. Only the parking branch credits cash and stars.
	/// </summary>
	public void SetGameOverWithCrash (int reason)
	{
		Rotation.canSteer = false;

		GameOverDialogue.SetActive (true);
		int elapsedTime = gameTimer.GetElapsedTime ();
		PlayerPrefs.SetString ("time", elapsedTime + " sec");

		// Splits seconds into minutes and seconds: 125 s gives mm 2 and ss 5.
		PlayerPrefs.SetInt ("mm", elapsedTime / 60);
		PlayerPrefs.SetInt ("ss", elapsedTime % 60);

		Handheld.Vibrate ();
		// Example: scene 10 gives levelBonus 700, and with worst time 50 and 30 s elapsed
		// timeBonus = (50 - 30)/60*100 ≈ 33.3, truncated to 33. timeBonus turns negative once
		// elapsed exceeds the worst time.
		int levelBonus = (Application.loadedLevel - 3) * 100;

		float timeBonus = (Level_WorstTime [Application.loadedLevel - 4] - elapsedTime) / 60.0f * 100.0f;

		int carScore = PlayerPrefs.GetInt ("carscore");
		formula = 0;
		int[] life_arr = { 25, 50, 100, 100, 100, 100 };

		// Scenes up to 8 (array index 0 to 4) get no lives bonus. Later levels add life_arr[life -
		// 1], and life 0 or less uses the first entry, so life 5 in the example adds 100 for 833
		// plus carScore.
		if (Application.loadedLevel - 4 <= 4) {
			formula = levelBonus + (int)timeBonus + carScore;
		} else if (life > 0) {
			formula = levelBonus + (int)timeBonus + life_arr [life - 1] + carScore;
		} else {
			formula = levelBonus + (int)timeBonus + life_arr [0] + carScore;
		}
		bool show = false;
		if (reason == (int)GameOverReason.CRASH) {
			audio.PlayOneShot (sound_crash);
			StopGameObjects (true);

			iTween.ShakeRotation (gameObject, iTween.Hash ("x", 1f, "y", 1f, "time", 1.0f));
			iTween.ShakePosition (gameObject, iTween.Hash ("x", 0.1f, "y", 0.1f, "time", .5f));
			selectedCar.GetComponent ("CarController").SendMessage ("isGameStarted", false);
			StartCoroutine ("wait");
			selectedCar.GetComponent ("CarController").SendMessage ("stopAllSounds");
			isCrashed = true;
			isGameOver = true;

			audio.PlayOneShot (sound_fail);
			// Zeroed before wait runs, so the crash panel shows 0 cash.
			PlayerPrefs.SetInt ("cash_level" + (Application.loadedLevel - 4), 0);
			PlayerPrefs.Save ();
			show = true;
		} else if (reason == (int)GameOverReason.PARKING_SUCCESSFULL) {
			
			// Completed level				; stop timer; calculate score
			StopGameObjects (true);

			GameOverDialogue.GetComponent<SpriteRenderer> ().sprite = Completed;
			leaderBoard.gameObject.SetActive (true);
			GameOverDialogue.transform.GetChild (0).gameObject.SetActive (true);
			GameOverDialogue.transform.GetChild (2).gameObject.SetActive (true);
			// Child 1 is enabled only below scene 23, the last scene the arrays cover; on that
			// last level child 2 is moved instead.
			if (Application.loadedLevel < 23) {
				GameOverDialogue.transform.GetChild (1).gameObject.SetActive (true);
			} else {

				GameOverDialogue.transform.GetChild (2).transform.localPosition = new Vector3 (1.1f, -0.7325505f, -0.01385f);

			}
			// Cash is credited at ten times the score and added to the saved total.
			PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + formula * 10);

			// levels holds the highest unlocked level number; completing level n (scene n + 3)
			// unlocks n + 1 unless a higher value is already saved.
			if (PlayerPrefs.GetInt ("levels", 1) <= Application.loadedLevel - 3) {
				PlayerPrefs.SetInt ("levels", Application.loadedLevel - 3 + 1);
			}

			PlayerPrefs.SetInt ("cash_level" + (Application.loadedLevel - 4), formula * 10);
			PlayerPrefs.Save ();

			isGameOver = true;
			isCrashed = false;

			// Star tiers: scene 10 gives best 25*4 = 100 and worst 50*4 = 200, so 100 s or less
			// earns 3 stars, up to 100 + 50 = 150 s earns 2, and slower earns 1.
			int bestTime = Level_BestTime [level - 4] * 4;
			int worstTime = Level_WorstTime [level - 4] * 4;

			// -1 means no saved time: the first completion stores it, and later completions keep
			// only a lower value.
			if (PlayerPrefs.GetInt ("time_level" + (Application.loadedLevel - 4), -1) == -1) {
				PlayerPrefs.SetInt ("time_level" + (Application.loadedLevel - 4), elapsedTime);
				PlayerPrefs.Save ();
			}
			if (elapsedTime < PlayerPrefs.GetInt ("time_level" + (Application.loadedLevel - 4), 0)) {
				PlayerPrefs.SetInt ("time_level" + (Application.loadedLevel - 4), elapsedTime);
				PlayerPrefs.Save ();
			}

			if (elapsedTime <= bestTime) {

				Cashshow.SetActive (true);
				Cashshow.GetComponent<TextMesh> ().text = PlayerPrefs.GetInt ("cash_level" + (Application.loadedLevel - 4)).ToString ();

				Timeshow.SetActive (true);
				Timeshow.GetComponent<TextMesh> ().text = PlayerPrefs.GetString ("time");

				// Coin boxes apply only from array index 5 (scene 9) on and need at least one coin
				// collected. They only ever upgrade: 3 boxes pay 300 coins, 2 pay 200 and 1 pays
				// 100, added to the coins total.
				if (level - 4 >= 5) {
					if (PlayerPrefs.GetInt ("box_level" + (Application.loadedLevel - 4), 0) < 3) {
						if (totalcoins >= 1) {
							PlayerPrefs.SetInt ("box_level" + (Application.loadedLevel - 4), 3);
							PlayerPrefs.SetInt ("coins_level" + (Application.loadedLevel - 4), 300);
							PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 300);
						}
					}
				}
				if (PlayerPrefs.GetInt ("level_star" + (Application.loadedLevel - 4), 0) < 3) {
					PlayerPrefs.SetInt ("level_star" + (Application.loadedLevel - 4), 3);
				}
			} else if (elapsedTime <= bestTime + (worstTime - bestTime) / 2) {
				Cashshow.SetActive (true);
				Cashshow.GetComponent<TextMesh> ().text = PlayerPrefs.GetInt ("cash_level" + (Application.loadedLevel - 4)).ToString ();

				Timeshow.SetActive (true);
				Timeshow.GetComponent<TextMesh> ().text = PlayerPrefs.GetString ("time");

				if (level - 4 >= 5) {
					if (PlayerPrefs.GetInt ("box_level" + (Application.loadedLevel - 4), 0) < 2) {
						if (totalcoins >= 1) {
							PlayerPrefs.SetInt ("box_level" + (Application.loadedLevel - 4), 2);
							PlayerPrefs.SetInt ("coins_level" + (Application.loadedLevel - 4), 200);
							PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 200);
						}
					}
				}
				if (PlayerPrefs.GetInt ("level_star" + (Application.loadedLevel - 4), 0) < 2) {
					PlayerPrefs.SetInt ("level_star" + (Application.loadedLevel - 4), 2);

				}
			} else if (elapsedTime > bestTime + (worstTime - bestTime) / 2) {
				Cashshow.SetActive (true);
				Cashshow.GetComponent<TextMesh> ().text = PlayerPrefs.GetInt ("cash_level" + (Application.loadedLevel - 4)).ToString ();

				Timeshow.SetActive (true);
				Timeshow.GetComponent<TextMesh> ().text = PlayerPrefs.GetString ("time");

				if (level - 4 >= 5) {
					if (PlayerPrefs.GetInt ("box_level" + (Application.loadedLevel - 4), 0) < 1) {
						if (totalcoins >= 1) {
							PlayerPrefs.SetInt ("box_level" + (Application.loadedLevel - 4), 1);
							PlayerPrefs.SetInt ("coins_level" + (Application.loadedLevel - 4), 100);
							PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 100);
						}
					}
				}
				if (PlayerPrefs.GetInt ("level_star" + (Application.loadedLevel - 4), 0) < 2) {
					PlayerPrefs.SetInt ("level_star" + (Application.loadedLevel - 4), 1);
				}
			}

			PlayerPrefs.Save ();
			show = true;
			audio.PlayOneShot (sound_win);

		} else if (reason == (int)GameOverReason.TIME_OUT) {
			// Time Over: stop timer; calculate score
			StopGameObjects (true);

			GameOverDialogue.GetComponent<SpriteRenderer> ().sprite = timeup;


			GameOverDialogue.transform.GetChild (0).gameObject.SetActive (true);
			GameOverDialogue.transform.GetChild (2).gameObject.SetActive (true);
			GameOverDialogue.transform.GetChild (2).transform.localPosition = new Vector3 (1.1f, -0.733573f, -0.01385f);

			PlayerPrefs.SetInt ("cash_level" + (Application.loadedLevel - 4), 0);
			PlayerPrefs.Save ();
			audio.PlayOneShot (sound_fail);
			Cashshow.SetActive (true);
			Cashshow.GetComponent<TextMesh> ().text = PlayerPrefs.GetInt ("cash_level" + (Application.loadedLevel - 4)).ToString ();
			Timeshow.SetActive (true);
			Timeshow.GetComponent<TextMesh> ().text = PlayerPrefs.GetString ("time");
			show = true;
		}
			
		// On Android the end-of-game interstitial is shown; on other platforms no ad is shown
		// here.
		if (show) {
			if (Application.platform == RuntimePlatform.Android) {
				show = false;
				MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);

				Debug.Log ("*** Chartboost Interstitial() Called  ");
			}

		}
		PlayerPrefs.Save ();

	}


	/// <summary>
	/// Re-pins the two score texts every frame, then on a mouse press casts a ray from hcamera and
	/// treats a hit on Restart, Mainmenu, Next or leaderBoard as a click of that button.
	/// </summary>
	void Update ()
	{
		Timeshow.transform.localPosition = new Vector3 (0.65f, 0.18f, -0.08577341f);
		Cashshow.transform.localPosition = new Vector3 (-1.01f, 0.18f, -0.08577341f);

		Ray ray = hcamera.ScreenPointToRay (Input.mousePosition);

		if (Physics.Raycast (ray, out hit) && Input.GetMouseButtonDown(0)) {
			if (hit.collider.gameObject == Restart) {
				
				Button_Restart_OnClick ();
			} 
			if (hit.collider.gameObject == Mainmenu) {
				
				Button_MainMenu_OnClick ();
			} 
			if (hit.collider.gameObject == Next) {
			
				Button_Next_OnClick ();
			}

			if (hit.collider.gameObject == leaderBoard) {
				Play_ButtonClickSound ();
				button_Leaderboard ();
			} 
			

		}
	}



	private void button_Leaderboard ()
	{
	}


	/// <summary>
	/// Clones the template so each timer gets its own GameObject, then sets the duration in
	/// seconds; Start makes the game timer with 60.
	/// </summary>
	private Timer CreateTimer (int delay_)
	{
		GameObject gobj = (GameObject)Instantiate (prefab_timer, Vector3.zero, Quaternion.identity);
		Timer timer_ = (Timer)gobj.GetComponent ("Timer");

		// set timer delay in secoonds
		timer_.SetTimeDuration (delay_);
		return timer_;
	}

	private GameTimer CreateGameTimer (int delay_)
	{
		GameObject gobj = (GameObject)Instantiate (prefab_game_timer, Vector3.zero, Quaternion.identity);
		GameTimer timer_ = (GameTimer)gobj.GetComponent ("GameTimer");

		// set timer delay in secoonds
		timer_.SetTimeDuration (delay_);
		
		return timer_;
	}

	/// <summary>
	/// Draws the gameGUI, then the HUD cash label with a font size recomputed from screen width on
	/// every call, then each open dialog over the translucent backdrop.
	/// </summary>
	private void OnGUI ()
	{

		// Cash show code

		// ui
		gameGUI.OnGUI ();

		GUI.skin = skin_font;
		skin_font.label.fontSize = (int)Utils.getX (13.0f);
		GUI.Label (new Rect (Utils.getX (45), Utils.getY (124), 200, 100), string.Empty + totalcash);

		// dialogs


		GUI.depth = 1; // bring to front

		if (pauseDialog.isShown) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bg_transparent);
			pauseDialog.OnGUI ();
		}

		if (exitDialog.isShown) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bg_transparent);
			exitDialog.OnGUI ();
		}

		if (restartDialog.isShown) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bg_transparent);
			restartDialog.OnGUI ();
		}

	}

	private void Play_ButtonClickSound ()
	{
		audio.PlayOneShot (sound_touch);
	}

	/// <summary>
	/// Score from the last SetGameOverWithCrash call, kept as a field so it outlives that call.
	/// </summary>
	int formula;

	// collection varibales
	int[] Level_BestTime,Level_WorstTime, CoinDelay_Array ;
	Texture2D levelName;


	// collection gameobjects
	GameObject coin, label;



	int showUnlockDialog;
	bool showHintDialog;

}

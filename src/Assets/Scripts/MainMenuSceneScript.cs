/*
 * Runs the main menu: Awake prepares a banner and two interstitial ads, and Start shows the
 * banner, plus the end-of-game interstitial when isBack says the player came from play. On Android
 * it asks a native Java class for its exit dialog, then starts the looping menu music and may open
 * the rate-us dialog. On a click, Update raycasts from the mouse and checks the hit object against
 * each clickable object in turn, storing the steering choice, quitting, loading scene 1, opening
 * links or muting music. The static disableButtons and isBack flags survive scene loads.
 */
using UnityEngine;
using System.Collections;

public class MainMenuSceneScript : MonoBehaviour {
	public GameObject ExitDia;
	public GameObject yes;
	public GameObject no;
	public GameObject play;
	public GameObject mor;
	public GameObject feed;
	
	
	public static bool disableButtons = false;
	
	private RateUsDialog rateusDialog;
	
	// Public variables for the unity editor
	
	public Texture2D background_mainMenu;
	public Texture2D mainMenu_logo;
	public GUISkin skin_mainmenu_music;
	public GUISkin skin_mainmenu_sound;
	public GUISkin skin_mainmenu_play;
	public GUISkin skin_mainmenu_coinshop;
	public GUISkin skin_mainmenu_help;
	public GUISkin skin_mainmenu_more;
	public GUISkin skin_mainmenu_topapps;
	public GUISkin skin_mainmenu_feedback;
	
	//Private variables
	private bool  trig;
	private float time;
	
	//AUDIO
	public AudioClip sound_touch;
	public AudioSource mainmenuSource;
	public Texture2D light1;
	
	//Menu background sound
	public AudioClip Menubackground;
	public AudioClip soundvocal;
	
	public GameObject PlayButton;
	GameObject FeedbackButton;
	GameObject MoreButton;
	GameObject TopappsButton;
	GameObject leaderboard;
    public GameObject drivingstyle;
    public GameObject tilt;
    public GameObject steering;
	public GameObject settings;
	
	public GameObject MusicButton;
	public Sprite OffImage;
	public Sprite OnImage;
	bool SoundPlay;
	
	
	
	AndroidJavaClass exitClass;
	AndroidJavaObject exitClassObject;
	public static bool isBack;
	
	RaycastHit hit;
	
	void OnApplicationQuit(){
	}
	
	void UnlockAll()
	{
		// Setting "levels" to 20 makes the level picker treat all 20 level pictures as unlocked.
		PlayerPrefs.SetInt("levels",20);
		for(int i = 1;i<=4;i++)
		{
			PlayerPrefs.SetInt("car"+i,1);	
		}
		PlayerPrefs.SetInt("unlock_all",1);
		PlayerPrefs.Save();
	}
	
	void Awake()
	{
		MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
		
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
		MoPubAds.loadAd(MoPubAds._interstitialOnExit);
		
		
	}
	
	void Start () 
	{
		MoPubAds.showBanner();
		
		if(isBack)
		{
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
			
		}
		if(Application.platform == RuntimePlatform.Android)
		{
			
			
			 exitClass  = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
			
	
		     exitClassObject  = exitClass.CallStatic<AndroidJavaObject>("instance");
			
			exitClassObject.Call("CreateExitDialog");
			
			
		}
		
		// These checks only write back the value already read: a missing key is stored as 0, and a
		// stored 1 stays 1.
		if(PlayerPrefs.GetInt("steering") == 0)
		{
			PlayerPrefs.SetInt("steering",0);
		}
		if(PlayerPrefs.GetInt("steering") == 1)
		{
			PlayerPrefs.SetInt("steering",1);
		}
	
		mainmenuSource = gameObject.AddComponent<AudioSource>();
		mainmenuSource.clip = Menubackground;
		mainmenuSource.loop = true;
		mainmenuSource.playOnAwake = true;
		mainmenuSource.rolloffMode = AudioRolloffMode.Linear;
		audio.Play();
		
		disableButtons = false;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		rateusDialog = new RateUsDialog();
		rateusDialog.RateUs_Button_Later_OnClick += RateUs_Button_Later_OnClick;
		rateusDialog.RateUs_Button_Sure_OnClick += RateUs_Button_Sure_OnClick;
		
		// The dialog opens only when the saved counter is exactly 2; it is reset to 0 at this
		// point.
		if(PlayerPrefs.GetInt("rateus",0) == (0+2) && PlayerPrefs.GetInt("rateus",0) != -1)
		{
			
			PlayerPrefs.SetInt("rateus",0);
			time = Time.time;
			
			rateusDialog.Show();
			// disableButtons stays true until one of the dialog's buttons clears it.
			disableButtons = true;
		}
		
		PlayerPrefs.SetInt("ads", 1);
		PlayerPrefs.Save();
	}

    public void f1()
    {
        iTween.RotateTo(PlayButton.transform.gameObject, iTween.Hash("rotation", new Vector3(0, 0, 10), "time", 2.0f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));
    }
	
	void Play_ButtonClick()
	{
		audio.PlayOneShot(sound_touch);
		// isBack tells the menu's next Start to show the end-of-game interstitial.
		isBack = true;
		// The coroutine is started by name, so the method must keep the name wait; the 0.5 second
		// delay holds the scene while the click sound plays.
		StartCoroutine("wait");
	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(1);
	}
	
	void Feedback_ButtonClick()
	{
		audio.PlayOneShot(sound_touch);
		
		AGameUtils.SendFeedbackMail();
	}
	
	
	void button_Leaderboard()
	{
		Play_ButtonClickSound();
	}
	
	
	
	void More_ButtonClick()
	{
		Play_ButtonClickSound();
		AGameUtils.moreAppsLink();
	}
	
	void Store_ButtonClick()
	{
		Play_ButtonClickSound();
		Application.LoadLevel(3);
	}
	
	void Topapps_ButtonClick()
	{
		Play_ButtonClickSound();
	}
	
	void Update()
	{
		// The activeSelf check keeps a repeated Escape from showing the exit ad again while the
		// dialog is open.
		if(Input.GetKeyDown(KeyCode.Escape) && ExitDia.activeSelf == false)
		{
			ExitDia.SetActive(true);
			MoPubAds.showAd(MoPubAds._interstitialOnExit);
		}
				                            
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit))
				{
			// Every button below is tested against the same hit, in order, with no early exit.
			if(Input.GetMouseButtonDown(0))
			{
                if (hit.collider.gameObject == settings)
                {
					drivingstyle.SetActive(true);
					disableButtons = true;
                }

                if (hit.collider.gameObject == steering)
                {
					// The steering object stores 0 and the tilt object stores 1 under "steering";
					// both close the driving-style panel.
					PlayerPrefs.SetInt("steering", 0);
					disableButtons = false;
					drivingstyle.SetActive(false);
                }

                if (hit.collider.gameObject == tilt)
                {
					PlayerPrefs.SetInt("steering", 1);
					disableButtons = false;
					drivingstyle.SetActive(false);
                }
				if(hit.collider.gameObject == yes)
				{
					Application.Quit();
				}
				if(hit.collider.gameObject == play)
				{
					isBack = true;
					Application.LoadLevel(1);
				}
				if(hit.collider.gameObject == mor)
				{
					AGameUtils.moreAppsLink();
				}
				if(hit.collider.gameObject == feed)
				{
					AGameUtils.SendFeedbackMail();
				}
				if(hit.collider.gameObject == MusicButton)
				{
					// SoundPlay false means music is audible: a click mutes it and shows OnImage,
					// and the next click restores full volume and OffImage.
					if(SoundPlay == false)
					{
						MusicButton.GetComponent<SpriteRenderer>().sprite = OnImage;
						transform.GetComponent<AudioSource>().volume = 0;
						SoundPlay = true;
					}
					else
					{
						MusicButton.GetComponent<SpriteRenderer>().sprite = OffImage;
						transform.GetComponent<AudioSource>().volume = 1.0f;
						SoundPlay = false;
					}
					
				}
				
				
				// This second raycast goes through Mybutton, which needs a Mybutton component's
				// Start to have run in the scene.
				if(Mybutton.HitChecker(PlayButton))
				{
					Play_ButtonClick();
				}
				
			
			}
		}
		
	}
	
	
	void OnGUI()
	{
		
		// The rate-us dialog is drawn only while it reports itself shown, with GUI input enabled
		// for it.
		if(rateusDialog != null && rateusDialog.isShown == true) GUI.enabled = false;
		
		if(rateusDialog != null && rateusDialog.isShown == true)
		{
			GUI.enabled = true;
			rateusDialog.OnGUI();
		}
		
	}

	
	/////////////
	// AUDIO

	
	void Play_ButtonClickSound()
	{
		audio.PlayOneShot(sound_touch);
	}
	

	void RateUs_Button_Sure_OnClick()
	{
		
		// Storing -1 stops the check in Start from matching, since only 2 opens the dialog.
		PlayerPrefs.SetInt("rateus",-1);
		PlayerPrefs.Save();
		
		rateusDialog.Hide();
		
		Play_ButtonClickSound();
		disableButtons = false;
	}
	
	void RateUs_Button_Later_OnClick()
	{
		rateusDialog.Hide();
		Play_ButtonClickSound();
		disableButtons = false;
	}

	
}

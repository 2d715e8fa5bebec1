/*
 * Runs the level picker: an interstitial ad is loaded in Awake and shown in Start, the saved count
 * of unlocked levels is read, and lock icons cover the rest. A click on level picture i loads
 * scene i + 4 only when i is below that count.
 */
using UnityEngine;

public class LevelSelectionSceneScript : MonoBehaviour {
	
	public AudioClip sound_touch;
	RaycastHit hit;
	public GameObject[] LevelPictures;
	public GameObject levelLockedDialogue;
	public GameObject okLocked;
	public GameObject[] Locks;
	public GameObject Backbutton;
	
	int totalLevels = 20;
	int unlockedLevels;
	int selectedLevel;
	bool IsShowLevelLockDialogue;
	public GameObject loading;
	
	
	void Awake()
	{
		MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);
	}
	
	void Start () 
	{
		MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
		
		
		// A missing or zero count is stored as 1, so the first level is always playable.
		if(PlayerPrefs.GetInt("levels",0) == 0)
		{
			PlayerPrefs.SetInt("levels",1);
		}
		
		unlockedLevels = PlayerPrefs.GetInt("levels");
		
		LevelLockDisplay(unlockedLevels);
		
	}
	
	
	void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit))
		{
			for(int i =0;i<LevelPictures.Length ;i++)
			{
				if(hit.collider.gameObject == LevelPictures[i].gameObject && IsShowLevelLockDialogue == false)
				{
					CheckLevelLocked(i);
				}
			}
			
			if(hit.collider.gameObject == okLocked)
			{
				Debug.Log("dissappear");
				audio.PlayOneShot(sound_touch);
				IsShowLevelLockDialogue = false;
				levelLockedDialogue.SetActive(false);
			}
		
			if(hit.collider.gameObject == Backbutton && IsShowLevelLockDialogue == false)
			{
				audio.PlayOneShot(sound_touch);
				Application.LoadLevel(0);
			}
		}
	}
	
	public void sound_click()
	{
		audio.PlayOneShot(sound_touch);
	}
	
	public void CheckLevelLocked(int level)
	{
		audio.PlayOneShot(sound_touch);
		if(level < unlockedLevels )
		{
			// The chosen scene index is saved under "level" before loading; level 0 maps to scene
			// 4.
			PlayerPrefs.SetInt("level",level + 4);
			PlayerPrefs.Save();
			loading.SetActive(true);
			Application.LoadLevel(PlayerPrefs.GetInt("level"));
		}
	}
	
	public void LevelLockDisplay(int unlocked)
	{
		// Locks below the unlocked count keep their scene state; with 3 unlocked, Locks[3] onward
		// are shown.
		for(int i = unlocked; i< Locks.Length;i++)
		{
			Locks[i].SetActive(true);
		}
	}
	
}

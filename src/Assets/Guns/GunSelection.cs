/*
 * Lets the player browse gun models one at a time and unlock or select them with mouse clicks.
 * Start hides every model but the first and reads the saved cash once. Update raycasts each click
 * against the arrow, select, buy and back objects, then redraws the lock overlay and buy button
 * from the saved "Gun" flag of shownGun. Buying goes through CheckLocked, which writes that flag,
 * so the next Update hides the lock.
 */
using UnityEngine;

public class GunSelection : MonoBehaviour {
	
	public TextMesh txTotalSocre;
	public GameObject Locked;
	public GameObject[] Guns;
	int Currentindex;
	bool IscurrentGunLocked;
	int Totalscore;
	/// <summary>
	/// Holds the price for each gun index and is compared against cash in CheckLocked; it has two
	/// entries, for guns 0 and 1.
	/// </summary>
	int[] gunPoints;
	int shownGun;
	
	public GameObject right;
	public GameObject left;
	RaycastHit hit;
	
	public GameObject Select;
	public GameObject buyButton;
	public GameObject backButton;
	
	public AudioClip buttonClick;
	
	public GameObject loading;
	public GameObject gunObj;
	
	void Start () 
	{
	
		PlayerPrefs.SetString("SelectedTractor","Tractor");
		Time.timeScale = 1.0f;
		txTotalSocre.text = "Cash = "+PlayerPrefs.GetInt("cash")+"$";
		 Totalscore = PlayerPrefs.GetInt("cash");
		 gunPoints = new int[]{0,7500};
		for( int i =1; i<Guns.Length; i++)
		{
			Guns[i].SetActive(false);
		}
		IscurrentGunLocked = false;
		Currentindex = 0;
		// shownGun is still 0 at this point, so gun 0 is always stored as owned.
		PlayerPrefs.SetInt("Gun"+shownGun,1);
	}
	
	
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape returns to the scene whose build index is one below this one.
			Application.LoadLevel(Application.loadedLevel - 1);
		}
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit))
		{
			audio.PlayOneShot(buttonClick);
			
			if(hit.collider.gameObject == left && Currentindex > 0)
			{
				
				PlayerPrefs.SetString("SelectedTractor","Tractor");
				Guns[Currentindex].SetActive(false);
				Currentindex--;
				Guns[Currentindex].SetActive(true);
				shownGun = Currentindex;
				
			}
			if(hit.collider.gameObject == right && Currentindex < Guns.Length - 1)
			{
				PlayerPrefs.SetString("SelectedTractor","Tractor1");
				Guns[Currentindex].SetActive(false);
				Currentindex++;
				Guns[Currentindex].SetActive(true);
				if(Currentindex>0)
				{
					shownGun = Currentindex;
				}
			
			}
			
			// IscurrentGunLocked holds the value from the previous frame's refresh at the end of
			// Update.
			if(hit.collider.gameObject == Select && IscurrentGunLocked == false)
			{
				gunObj.SetActive(false);
				loading.SetActive(true);
				Application.LoadLevel(2);
			}
			
			if(hit.collider.gameObject == buyButton )
			{
				CheckLocked(shownGun);
				Debug.Log(shownGun);
			}
			if(hit.collider.gameObject == backButton )
			{
				Application.LoadLevel(0);
			}
		}
		
		if(PlayerPrefs.GetInt("Gun"+shownGun) == 1)
		{
			Locked.SetActive(false);
			buyButton.SetActive(false);
			IscurrentGunLocked = false;
		}
		else
		{
			IscurrentGunLocked = true;
			buyButton.SetActive(true);
			Locked.SetActive(true);
		}
	}
	
	void CheckLocked(int current)
	{
		// Cash must be strictly above the price, and index 0 never passes: with 7500 cash gun 1
		// stays locked, and with 7501 it unlocks.
		if(Totalscore > gunPoints[current] && current>0)
		{
			Debug.Log("here");
			IscurrentGunLocked =false;
			PlayerPrefs.SetInt("Gun"+shownGun,1);
		}
		else
		{
			IscurrentGunLocked =true;
		}
	}
	
}

/*
 * Offers static click tests that report whether the first collider under the mouse belongs to a
 * given object, using the main camera or a camera passed in.
 */
using UnityEngine;

public class Mybutton : MonoBehaviour {
	
	RaycastHit hit;
	Ray ray;
	
	public static Mybutton mybutton;
	
	void Start()
	{
		// HitChecker calls go through this static instance, so they need this Start to have run
		// first.
		mybutton = new Mybutton();
	}
	
	public static bool HitChecker(GameObject button)
	{
		return mybutton.Basichit(button);
	}
	
	public static bool HitChecker(GameObject button, Camera hcamera)
	{
		return mybutton.Basichit(button, hcamera);
	}
	
	public bool Basichit(GameObject button)
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if  (Physics.Raycast(ray, out hit)) 
		{
			// Only the nearest hit counts; a button behind another collider returns false.
			if(hit.collider.gameObject == button)
			{
				return true;
			}
			else
			{
				return false;
			}
		} 
		else 
		{
			return false;
		}
	}
	
	public bool Basichit(GameObject button,Camera camera)
	{
		ray = camera.ScreenPointToRay(Input.mousePosition);
        if  (Physics.Raycast(ray, out hit)) 
		{
			if(hit.collider.gameObject == button)
			{
				return true;
			}
			else
			{
				return false;
			}
		} 
		else 
		{
			return false;
		}
	}
	
	
}

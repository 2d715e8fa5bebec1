/*
 * Detects parking each frame unless the vehicle has crashed. When a ray cast 50 units down the
 * object's local up axis hits an object named "PArking", a progress bar and a moving marker are
 * shown. The bar grows by 0.3 per second until it reaches 0.5, about 1.67 seconds; parking success
 * is then reported once, and complete stays false.
 */
using UnityEngine;

public class Parking : MonoBehaviour {

	protected RaycastHit hit;
	Vector3 pos;
	public GameObject DetectionBar;
	bool complete;
	public GameObject temp;
	Vector3 curretScale;
	Vector3 currentPostion;
	Vector3 TractorLocalPositon;

	void Start () 
	{
		complete = true;
		TractorLocalPositon = new Vector3(-345.1569f,-121.8547f,193.8554f);
		DetectionBar.transform.localScale = new Vector3(0,DetectionBar.transform.localScale.y,DetectionBar.transform.localScale.z);
		curretScale = new Vector3(0.8f,0.8f,0.8f);
		temp.transform.localScale = curretScale;
		// The marker's world position is saved before the marker is moved to its local start
		// point, so later resets return it to where it stood in the scene.
		currentPostion = temp.transform.position;
		temp.transform.localPosition = TractorLocalPositon;
		temp.SetActive(false);
	}
	
	
	void Update () 
	{
		pos = transform.TransformDirection(Vector3.up);
		
		if(GamePlayScript.isCrashed == false)
		{
			// When the ray hits nothing, neither branch runs, so a bar already in progress keeps
			// growing.
			if (Physics.Raycast(transform.position, -pos, out hit, 50))
			{
				if(hit.collider.gameObject.name == "PArking" && complete == true) 
				{
					DetectionBar.SetActive(true);
					temp.SetActive(true);
				}
				else
				{
					DetectionBar.transform.localScale = new Vector3(0,DetectionBar.transform.localScale.y,DetectionBar.transform.localScale.z);
					temp.transform.position = currentPostion;
					DetectionBar.SetActive(false);
					temp.SetActive(false);
				}  
			}
			
			if(DetectionBar.activeSelf && complete && temp.activeSelf)
			{
				if(DetectionBar.transform.localScale.x < 0.5f)
					{
						Debug.Log("Enter");
						DetectionBar.transform.localScale += Vector3.right*0.3f*Time.deltaTime;
						// At 2.4 units per second over about 1.67 seconds, the marker moves about
						// 4 units along its local x.
						temp.transform.Translate(2.4f*Time.deltaTime,0,0);
					}
					else
					{
						DetectionBar.SetActive(false);
						temp.SetActive(false);
						temp.transform.position = currentPostion;
						complete = false;
						
						GameObject.FindGameObjectWithTag("GamePlay").SendMessage("SetGameOverWithCrash",(int)GameOverReason.PARKING_SUCCESSFULL);
					}
			}
		}
		
	}
	
}

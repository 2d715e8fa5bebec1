using UnityEngine;

public class Rotation : MonoBehaviour {
	
	public static bool stopsteer;

	void Start () 
	{
	}

	void Update () 
	{
	}
}

using UnityEngine;

public class Rot : MonoBehaviour {
	
	void Start () 
	{
	}

	void Update () 
	{
	}
}

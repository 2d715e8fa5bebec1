/*
 * Holds canSteer, the static flag CarController checks before steering; Start and Update are
 * empty.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {
	
	public static bool canSteer;

	void Start () 
	{
	}

	void Update () 
	{
	}
}

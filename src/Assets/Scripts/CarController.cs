using UnityEngine;

// The tractor: the pedal drives it along its own forward axis, and the steering chosen in the main menu
// (PlayerPrefs "steering": 0 wheel, 1 tilt) turns it while Rotation.canSteer is on. Its AudioSource is the engine.
public class CarController : MonoBehaviour
{
	public float speed = 5.0f;
	public float turnSpeed = 60.0f;

	bool started;
	bool paused;
	int coins;

	void isGameStarted (bool value)
	{
		started = value;
		if (started)
			audio.Play ();
	}

	void Pause (bool value)
	{
		paused = value;
	}

	void stopAllSounds ()
	{
		audio.Stop ();
	}

	void Update ()
	{
		if (!started || paused)
			return;
		transform.Translate (0, 0, Input.GetAxis ("Vertical") * speed * Time.deltaTime);
		if (Rotation.canSteer)
		{
			float steer = PlayerPrefs.GetInt ("steering") == 1 ? Input.acceleration.x : Input.GetAxis ("Horizontal");
			transform.Rotate (0, steer * turnSpeed * Time.deltaTime, 0);
		}
	}

	// A coin is picked up; anything else is a crash.
	void OnCollisionEnter (Collision collision)
	{
		GameObject gamePlay = GameObject.FindGameObjectWithTag ("GamePlay");
		if (collision.gameObject.tag == "Coin")
		{
			collision.gameObject.SetActive (false);
			coins++;
			gamePlay.SendMessage ("Coin_Tick", coins);
			gamePlay.SendMessage ("Audio_Star");
		}
		else
			gamePlay.SendMessage ("SetGameOverWithCrash", (int)GameOverReason.CRASH);
	}
}

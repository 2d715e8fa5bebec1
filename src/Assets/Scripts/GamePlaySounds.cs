/*
 * Loads the gameplay sound clips from the Resources Sounds folder, with one static getter per
 * clip. Each getter calls Resources.Load again every time it is called, stores the clip in its
 * matching static field and returns it, or null if no AudioClip exists at that path.
 * GamePlayScript calls all seven once, from LoadGamePlaySounds.
 */
using UnityEngine;

public class GamePlaySounds {

	private static AudioClip sound_ignition;
	private static AudioClip sound_win;
	private static AudioClip sound_fail;
	private static AudioClip sound_star;
	private static AudioClip sound_touch;
	private static AudioClip sound_crash;
	private static AudioClip sound_coinMixer;

	/// <summary>
	/// Clip played when the intro label's slide-in finishes.
	/// </summary>
	public static AudioClip Sound_ignition(){

		sound_ignition =  Resources.Load("Sounds/car1", typeof(AudioClip)) as AudioClip;

		return sound_ignition;
	}

	public static AudioClip Sound_win(){

		sound_win = Resources.Load("Sounds/win", typeof(AudioClip)) as AudioClip;

		return sound_win;
	}

	public static AudioClip Sound_fail(){

		sound_fail = Resources.Load("Sounds/fail", typeof(AudioClip)) as AudioClip;

		return sound_fail;
	}

	public static AudioClip Sound_star(){

		sound_star = Resources.Load("Sounds/star", typeof(AudioClip)) as AudioClip;

		return sound_star;
	}

	public static AudioClip Sound_touch(){

		sound_touch = Resources.Load("Sounds/click", typeof(AudioClip)) as AudioClip;

		return sound_touch;
	}

	public static AudioClip Sound_crash(){

		sound_crash = Resources.Load("Sounds/crash", typeof(AudioClip)) as AudioClip;

		return sound_crash;
	}

	public static AudioClip Sound_coinMixer(){

		sound_coinMixer = Resources.Load("Sounds/coins_mixdown5", typeof(AudioClip)) as AudioClip;
		
		return sound_coinMixer;
	}


}

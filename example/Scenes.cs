// The host's part of each scene (scene files are not written): only the objects that the scene's scripts use,
// public fields wired to objects named after them (or blank assets named after them), clickable and solid
// objects given a Collider at a place of their own, and what the game shows later hidden.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Counts the clickable objects made so far in the current scene; Camera resets it, and every
	/// builder calls Camera first.
	/// </summary>
	static int slot;

	/// <summary>
	/// Engine.scenes is indexed by the level number that Application.LoadLevel takes; the twenty
	/// numbers 4 to 23 all share the Level builder.
	/// </summary>
	public static void Register ()
	{
		Engine.scenes [0] = MainMenu;
		Engine.scenes [1] = TractorSelection;
		Engine.scenes [2] = LevelSelection;
		for (int level = 4; level <= 23; level++)
			Engine.scenes [level] = Level;
	}

	static GameObject Make (string name, GameObject parent = null)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Inactive objects and their children are skipped by GameObject.Find, so a host click cannot
	/// reach them until a script shows them.
	/// </summary>
	static GameObject Hidden (string name, GameObject parent = null)
	{
		GameObject go = Make (name, parent);
		go.SetActive (false);
		return go;
	}

	/// <summary>
	/// The position is set after the parent, so it is a world position, and localPosition becomes
	/// position minus the parent's position.
	/// </summary>
	static GameObject Solid (string name, GameObject parent, Vector3 position, Vector3 scale)
	{
		GameObject go = Make (name, parent);
		go.AddComponent<Collider> ();
		go.transform.position = position;
		go.transform.localScale = scale;
		return go;
	}

	// Clickable objects stand in a row, away from the level's road and from the on-screen buttons.
	static GameObject Button (string name, GameObject parent = null)
	{
		// ++slot counts before use, so the first button stands at x 3, the next at x 6, and so on,
		// all at y 10; unit boxes 3 apart do not overlap.
		return Solid (name, parent, new Vector3 (3 * ++slot, 10, 0), new Vector3 (1, 1, 1));
	}

	static GameObject Camera (string name)
	{
		slot = 0;
		GameObject go = Make (name);
		go.transform.position = new Vector3 (0, 0, -10);
		go.AddComponent<Camera> ();
		return go;
	}

	/// <summary>
	/// Fills each public field that is still null and whose type derives from UnityEngine.Object. A
	/// GameObject field gets the first object with the field's name, hidden or not. A Component
	/// field gets that object's component, or null. Any other type gets a blank asset from
	/// Resources.Load. Array fields are left alone. Awake runs inside AddComponent on an active
	/// object, before this wiring.
	/// </summary>
	static T Script<T> (GameObject go) where T : MonoBehaviour
	{
		T script = go.AddComponent<T> ();
		foreach (FieldInfo field in typeof(T).GetFields (BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue (script) != null || !typeof(Object).IsAssignableFrom (field.FieldType))
				continue;
			GameObject named = Engine.objects.Find (o => o.name == field.Name);
			if (field.FieldType == typeof(GameObject))
				field.SetValue (script, named);
			else if (typeof(Component).IsAssignableFrom (field.FieldType))
				field.SetValue (script, named?.GetComponent (field.FieldType));
			else
				field.SetValue (script, Resources.Load (field.Name, field.FieldType));
		}
		return script;
	}

	static void MainMenu ()
	{
		Camera ("Main Camera");
		GameObject menu = Make ("MainMenu");
		GameObject exit = Hidden ("ExitDia");
		// yes and no are active themselves but cannot be clicked while their parent ExitDia is
		// hidden.
		Button ("yes", exit);
		Button ("no", exit);
		foreach (string name in new[] { "play", "mor", "feed", "PlayButton", "settings" })
			Button (name);
		GameObject style = Hidden ("drivingstyle");
		Button ("steering", style);
		Button ("tilt", style);
		Button ("MusicButton").AddComponent<SpriteRenderer> ();
		Script<MainMenuSceneScript> (menu);
		menu.AddComponent<Mybutton> ();
		GameObject title = Make ("Title");
		title.AddComponent<TextMesh> ().text = "Tractor Parking";
		title.AddComponent<Renderer> ();
		title.AddComponent<Mainmenutext> ();
		Make ("Background").AddComponent<MultiResGameObject> ();
		GameObject logo = Make ("Logo");
		logo.AddComponent<SpriteRenderer> ();
		logo.AddComponent<MultiresolutionObject> ();
	}

	static void TractorSelection ()
	{
		Camera ("Main Camera");
		GameObject selection = Make ("GunSelection");
		selection.AddComponent<AudioSource> ();
		Make ("txTotalSocre").AddComponent<TextMesh> ();
		Make ("Locked");
		GameObject guns = Make ("gunObj");
		GameObject[] tractors = { Make ("Tractor", guns), Make ("Tractor1", guns) };
		foreach (string name in new[] { "left", "right", "Select", "buyButton", "backButton" })
			Button (name);
		Hidden ("loading");
		// Guns is set after Script because a GameObject[] field is not a UnityEngine.Object, so
		// Script skips it.
		Script<GunSelection> (selection).Guns = tractors;
	}

	static void LevelSelection ()
	{
		Camera ("Main Camera");
		GameObject selection = Make ("LevelSelection");
		selection.AddComponent<AudioSource> ();
		GameObject[] pictures = new GameObject[20], locks = new GameObject[20];
		for (int i = 0; i < 20; i++)
		{
			// Index i holds the button for level i + 1, Level1 to Level20, and its hidden Lock.
			pictures [i] = Button ("Level" + (i + 1));
			locks [i] = Hidden ("Lock" + (i + 1));
		}
		Button ("okLocked", Hidden ("levelLockedDialogue"));
		Button ("Backbutton");
		Hidden ("loading");
		LevelSelectionSceneScript script = Script<LevelSelectionSceneScript> (selection);
		script.LevelPictures = pictures;
		script.Locks = locks;
	}

	// The road runs along +z from the tractor: a coin, the parking spot below it, then an obstacle.
	static void Level ()
	{
		// GamePlayScript is added to hcamera last, once every object it looks up by name exists.
		GameObject camera = Camera ("hcamera");
		Make ("Label").AddComponent<GUITexture> ();
		GameObject cars = Make ("Cars");
		foreach (string name in new[] { "Tractor", "Tractor1" })
		{
			// Both tractors start at the origin, each tagged with its own name.
			GameObject tractor = Solid (name, cars, Vector3.zero, new Vector3 (1, 1, 1));
			tractor.tag = name;
			tractor.AddComponent<AudioSource> ().clip = (AudioClip)Resources.Load ("engine", typeof(AudioClip));
			tractor.AddComponent<CarController> ();
			Parking parking = tractor.AddComponent<Parking> ();
			parking.DetectionBar = Make ("DetectionBar", tractor);
			parking.temp = Make ("temp", tractor);
		}
		// The ground's top is at y -2.5, the parking spot spans z 18 to 22, the coin sits at z 10
		// and the obstacle spans z 29.5 to 30.5.
		Solid ("Ground", null, new Vector3 (0, -3, 0), new Vector3 (100, 1, 100));
		Solid ("PArking", null, new Vector3 (0, -1.5f, 20), new Vector3 (4, 1, 4));
		Solid ("Coin", null, new Vector3 (0, 0, 10), new Vector3 (1, 1, 1)).tag = "Coin";
		Solid ("Obstacle", null, new Vector3 (0, 0, 30), new Vector3 (4, 2, 1));
		GameObject dialogue = Hidden ("GameOverDialogue");
		dialogue.AddComponent<SpriteRenderer> ();
		foreach (string name in new[] { "Mainmenu", "Next", "Restart" })
			Button (name, dialogue).SetActive (false);
		foreach (string name in new[] { "leaderBoard", "submitScore" })
			Button (name).SetActive (false);
		foreach (string name in new[] { "Cashshow", "Timeshow" })
			Hidden (name).AddComponent<TextMesh> ();
		Hidden ("loading");
		Script<GamePlayScript> (camera);
	}
}

/*
 * Keeps one copy of this object alive across scene loads and, on a first run, seeds PlayerPrefs
 * with the starting save data that the other scripts read. Awake enforces the single copy through
 * the static instance field. Start writes the defaults only while the marker key is absent, so
 * later launches keep the player's progress. OnDestroy clears the field so that a later copy can
 * register.
 */
using UnityEngine;

public class GlobalGameObject : MonoBehaviour {

	static GlobalGameObject instance = null;


	/// <summary>
	/// Awake runs before Start, so a duplicate that arrives with a newly loaded scene is destroyed
	/// before its Start can run the seeding block again.
	/// </summary>
	void Awake() 
	{
		if (instance) 
		{
			DestroyImmediate(gameObject);
		} else 
		{
			DontDestroyOnLoad(gameObject);
			instance = this;
		}
	}

	void Start()
	{
		// Only the presence of the marker key is checked, not its value, so deleting that key
		// resets every value below on the next start.
		if (!PlayerPrefs.HasKey ("settingsDone000367"))
		{
		PlayerPrefs.SetInt ("settingsDone000367", 24179);			// Means that this is our very first time to start the game.						
		PlayerPrefs.SetInt ("Coins", 200);	// initial currency 
		PlayerPrefs.SetInt ("Bags", 1);
		PlayerPrefs.SetInt ("Robots", 5);
		PlayerPrefs.SetInt ("Candy", 5);			

		// In the level keys, 0 marks an open level: LevelCount counts zeros, and the
		// level-complete screen writes 0 to unlock the next level. Level 1 of each market starts
		// open.
		PlayerPrefs.SetInt ("Market1Level1", 0);
		PlayerPrefs.SetInt ("Market1Level2", 1);
		PlayerPrefs.SetInt ("Market1Level3", 1);
		PlayerPrefs.SetInt ("Market1Level4", 1);
		PlayerPrefs.SetInt ("Market1Level5", 1);
		PlayerPrefs.SetInt ("Market1Level6", 1);
		PlayerPrefs.SetInt ("Market1Level7", 1);
		PlayerPrefs.SetInt ("Market1Level8", 1);
		PlayerPrefs.SetInt ("Market1Level9", 1);
		PlayerPrefs.SetInt ("Market1Level10", 1);

		PlayerPrefs.SetInt ("Market2Level1", 0);
		PlayerPrefs.SetInt ("Market2Level2", 1);
		PlayerPrefs.SetInt ("Market2Level3", 1);
		PlayerPrefs.SetInt ("Market2Level4", 1);
		PlayerPrefs.SetInt ("Market2Level5", 1);
		PlayerPrefs.SetInt ("Market2Level6", 1);
		PlayerPrefs.SetInt ("Market2Level7", 1);
		PlayerPrefs.SetInt ("Market2Level8", 1);
		PlayerPrefs.SetInt ("Market2Level9", 1);
		PlayerPrefs.SetInt ("Market2Level10", 1);

		// LevelManager and levelCompleteManager read these counts through SelectedLevel + 1, so
		// they depend only on the level number and not on the market.
		PlayerPrefs.SetInt ("Level1Customer", 2);
		PlayerPrefs.SetInt ("Level2Customer", 2);
		PlayerPrefs.SetInt ("Level3Customer", 2);
		PlayerPrefs.SetInt ("Level4Customer", 3);
		PlayerPrefs.SetInt ("Level5Customer", 3);
		PlayerPrefs.SetInt ("Level6Customer", 4);
		PlayerPrefs.SetInt ("Level7Customer", 4);
		PlayerPrefs.SetInt ("Level8Customer", 4);
		PlayerPrefs.SetInt ("Level9Customer", 5);
		PlayerPrefs.SetInt ("Level10Customer", 5);


		// LevelManager reads these values into BarTime for the level being played.
		PlayerPrefs.SetFloat ("Level1Time", 0.0001f);
		PlayerPrefs.SetFloat ("Level2Time", 0.0001f);
		PlayerPrefs.SetFloat ("Level3Time", 0.0001f);
		PlayerPrefs.SetFloat ("Level4Time", 0.0001f);
		PlayerPrefs.SetFloat ("Level5Time", 0.0002f);
		PlayerPrefs.SetFloat ("Level6Time", 0.0002f);
		PlayerPrefs.SetFloat ("Level7Time", 0.0002f);
		PlayerPrefs.SetFloat ("Level8Time", 0.0002f);
		PlayerPrefs.SetFloat ("Level9Time", 0.0002f);
		PlayerPrefs.SetFloat ("Level10Time", 0.0002f);

		PlayerPrefs.SetInt ("Tutorial",0);
		PlayerPrefs.Save();
		}
		DontDestroyOnLoad (this.gameObject);
	}



	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}
}

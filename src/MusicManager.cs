/*
 * Plays background music through the object's AudioSource and keeps one copy alive across scenes,
 * using the same Awake pattern as the other persistent managers. Update restarts playback whenever
 * the source is not playing, using the clip at currentSong. The public methods either switch the
 * clip directly or toggle the source.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {

	static MusicManager instance = null;
	public AudioClip[] songs;
	public int currentSong;  


	// Use this for initialization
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

	void Start () {

		DontDestroyOnLoad(this.gameObject);
	}



	void Update () 
	{

		if (!gameObject.GetComponent<AudioSource> ().isPlaying) 
		{
			// The modulo pulls an index set in the Inspector back into range. With 3 songs, an
			// index of 4 becomes 1.
			currentSong = currentSong % songs.Length;
			gameObject.GetComponent<AudioSource> ().clip = songs [currentSong];
			gameObject.GetComponent<AudioSource> ().Play ();

		}


	}

		void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}


	public void pauseMusic() {
	    
		gameObject.GetComponent <AudioSource>().enabled=false;


	}

	public void resumeMusic() {

		gameObject.GetComponent <AudioSource>().enabled=true;

	}

	public void changeMusic () 
	{
		GetComponent <AudioSource>().Stop ();

		// Steps to the next clip and wraps to 0 after the last one. With 3 songs, index 2 goes
		// back to 0.
		if (currentSong < songs.Length - 1) 
		{
			currentSong ++;
		} else 
		{
			currentSong = 0;

		}
		GetComponent <AudioSource>().clip = songs[currentSong];
		GetComponent <AudioSource>().Play ();
	}

	/// <summary>
	/// This method and backgroundSound use fixed slots 1 and 0 and leave currentSong as it is, so
	/// when the clip ends, Update goes back to the clip at currentSong.
	/// </summary>
	public void StopWatchSound(){
		GetComponent <AudioSource>().clip =songs[1];
		GetComponent <AudioSource>().Play ();

}


	public void backgroundSound(){
		GetComponent <AudioSource>().clip =songs[0];
		GetComponent <AudioSource>().Play ();

	}




    }

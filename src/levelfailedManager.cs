/*
 * Sets up the level-failed screen. It plays the failure sound, lowers the persistent music to
 * volume 0.1, shows the current coin total, fades in the canvas, and requests an interstitial ad
 * and a banner ad. replay and mainmenu only play a button sound and fade with arguments 2 and 0,
 * the same values levelCompleteManager uses for the same buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelfailedManager : MonoBehaviour {
	
	
	public Text cointext;
	public int coin;
	// Use this for initialization
	void Start () {

        GameObject.Find("SoundManager").GetComponent<SoundManager>().LevelFailedClip();

        GameObject.Find("MusicManager").GetComponent<AudioSource>().volume=0.1f;

        // Coins are only read here; a failed level neither adds nor removes any.
        coin =PlayerPrefs.GetInt("Coins");

		cointext.text = coin.ToString ();




        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject);


        GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showInterstitialAd();

       GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showBannerAd();
    }

    // Update is called once per frame
    void Update () {

	
	}




	public void replay(){
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();



        // SelectedLevel and MarketSelected are left as they were, so the values of the failed
        // level stay stored for the replay.
        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 2);

	}

	public void mainmenu(){
         GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();



        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject,0) ;
    }


	
}

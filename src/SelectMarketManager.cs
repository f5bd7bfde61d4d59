/*
 * Drives the market selection screen. It shows one market panel at a time, stepped by the previous
 * and next buttons through curentMrtkt, checks each market against its Locked key, and fills two
 * progress bars for the chosen market. Selecting an open market stores a 1-based MarketSelected in
 * PlayerPrefs. LevelCount and CountStar build their keys from that stored value, so the store must
 * happen before they run. Scene changes go through FadeManager.FadeTransition with a numeric
 * argument, each followed by an interstitial ad request.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectMarketManager : MonoBehaviour {

	public GameObject[] market;
	public GameObject previousBtn;
	public GameObject NextBtn;
	/// <summary>
	/// Zero-based index into market. Update hides the next button at 4, so index 4 is treated as
	/// the last market.
	/// </summary>
	public int curentMrtkt;
	public GameObject levelPanel;
	int addStars;
	float StarBar;
	public Image RedBarStar;

	int levelAdd;
	float levelBar;
	public Image GreenBarLevel;
	public GameObject panelLock1;
	public GameObject panelLock2;
	public GameObject panelLock3;
	public GameObject panelLock4;

	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a missing key, so a market's lock panel is hidden unless its Locked
		// key holds a non-zero value.
		if (PlayerPrefs.GetInt ("Market2Locked") == 0) {
			panelLock1.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Market3Locked") == 0) {
			panelLock2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Market4Locked") == 0) {
			panelLock3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Market5Locked") == 0) {
			panelLock4.SetActive (false);
		}
		addStars = 0;
		StarBar = 0f;
		levelAdd = 0;


                GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		escapeBtn ();
		// Update only hides these buttons. previousBtnplus and NextBtnPlus show the opposite
		// button again when moving away from an end.
		if (curentMrtkt == 0) {
			previousBtn.SetActive (false);
		}
		if (curentMrtkt == 4) {

			NextBtn.SetActive (false);
		}

	
	}



	public void playbtn(){


        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 3);
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();

        GameObject.Find ("AdsInAppManager").GetComponent <AdsInappManager> ().showInterstitialAd ();
	}
	public void levelbtn(){

        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();

        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 2);

        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();

        GameObject.Find ("AdsInAppManager").GetComponent <AdsInappManager> ().showInterstitialAd ();
    }

	public void selectMarketBtnPressed(){
		// Market numbers in the keys are 1-based, so curentMrtkt 0 reads "Market1Locked". A stored
		// value other than 0 or 1 matches neither branch, and the press does nothing.
		if (PlayerPrefs.GetInt ("Market" + (curentMrtkt + 1) + "Locked") == 0) {
			levelPanel.SetActive (true);
			levelPanel.GetComponent<Animation> ().Play("LevelContainr");
			// Saved before LevelCount and CountStar because both of them read MarketSelected back
			// from PlayerPrefs.
			PlayerPrefs.SetInt ("MarketSelected", curentMrtkt + 1);
			PlayerPrefs.Save ();
			LevelCount ();
			CountStar ();
		}
		if (PlayerPrefs.GetInt ("Market" + (curentMrtkt + 1) + "Locked") == 1) {

			GameObject.Find ("PopupCanvas").GetComponent <PopUpManager> ().DisplayPopUp ();
			GameObject.Find ("PopupCanvas").GetComponent <PopUpManager> ().popUpHeadingText.text = "Market Locked";
			GameObject.Find ("PopupCanvas").GetComponent <PopUpManager> ().popUpMessageText.text = "please play all levels of previous market to unlock this market";
		}
	

	}

	public void previousBtnplus(){

        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();

        NextBtn.SetActive (true);

		levelPanel.SetActive (false);

		foreach (GameObject value in market) {

			value.SetActive (false);
		}
		// Relies on Update having hidden this button at index 0, which keeps curentMrtkt from
		// going below zero.
		curentMrtkt--;
	
		market [curentMrtkt].SetActive (true);
		
	}

	public void NextBtnPlus(){

        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();

        levelPanel.SetActive (false);

		previousBtn.SetActive (true);
		foreach (GameObject value in market) {

			value.SetActive (false);
		}

		// Relies in the same way on the next button being hidden at index 4, which keeps
		// market[curentMrtkt] within five panels.
		curentMrtkt++;
		market [curentMrtkt].SetActive (true);


	}

    public void closeBtn()
    {

        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();

        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 0);

        GameObject.Find ("AdsInAppManager").GetComponent <AdsInappManager> ().showInterstitialAd ();
    }

	void escapeBtn(){

        // Escape is polled every frame from Update and takes the same path as the close button,
        // including its ad request.
        if (Input.GetKeyDown(KeyCode.Escape)){

		
		closeBtn ();
		}

	}
	public void CountStar(){

		addStars = 0;
		StarBar = 0f;

		for (int i = 0; i <10 ; i++) {



			// Sums the Star keys of levels 1 to 10 of the stored market. The divisor of 30 allows
			// three stars per level, so 12 stars fill the bar to 0.4.
			addStars = addStars + PlayerPrefs.GetInt ("Market" + (PlayerPrefs.GetInt ("MarketSelected")) + "Level" +(i+1)+ "Star");
		}
		StarBar = addStars / 30f;
		RedBarStar.fillAmount = StarBar;

	}

	public void LevelCount()
	{
		levelAdd = 0;

		for (int i = 0; i < 10; i++) {

			// Counts the levels whose key is 0, meaning open. With levels 1 to 4 open, the bar
			// fills to 0.4; the 10f divisor keeps the division from truncating to 0.
			if (PlayerPrefs.GetInt ("Market" + (PlayerPrefs.GetInt ("MarketSelected")) + "Level"+(i+1)) == 0) {
				levelAdd++;
			}
		}
		levelBar = levelAdd / 10f;
		GreenBarLevel.fillAmount = levelBar;
	
			}

}

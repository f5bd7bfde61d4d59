/*
 * Runs when the level-complete scene starts. It lowers the music, lights star images from the
 * played market's Star key, shows the stored PlayerTime and the level's customer count, and adds a
 * fixed 35 coins. It then writes the unlock for the next level and requests an interstitial ad and
 * a banner ad. The three buttons later leave the scene through FadeManager, and only nextLevel
 * changes SelectedLevel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the result of a finished level, awards coins and unlocks the next level of the played
/// market.
/// </summary>
public class levelCompleteManager : MonoBehaviour
{
    public int chngelevel;
    int a;
    public Text earnCoin;
    public Text totalCoin;
    public float playerTime;
    public Text PlayerTimeText;
    public int CustomerNo;
    public Text ctext;
    public int ab;
    public Image star1, star2, star3;



    // Use this for initialization
    void Start()
    {

        GameObject.Find("SoundManager").GetComponent<SoundManager>().LevelCompleteClip();

        GameObject.Find("MusicManager").GetComponent<AudioSource>().volume=0.1f;



        // Stars are read from the played market.
        ab = PlayerPrefs.GetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (PlayerPrefs.GetInt("SelectedLevel") + 1) + "Star");


        Debug.Log(ab);



        // The star images are expected to start inactive. A value of 0, which is also what GetInt
        // returns for a missing key, or any value above 3, lights none.
        if (ab == 3)
        {

            star1.gameObject.SetActive(true);
            star2.gameObject.SetActive(true);
            star3.gameObject.SetActive(true);



        }

        else if (ab == 2)


        {

            star1.gameObject.SetActive(true);
            star2.gameObject.SetActive(true);



        }

        else if (ab == 1)

        {
            star1.gameObject.SetActive(true);

        }






        // Formatted with "F0", so a time of 12.6 shows as "13 Sec.".
        playerTime = PlayerPrefs.GetFloat("PlayerTime");

        PlayerTimeText.text = playerTime.ToString("F0") + " " + "Sec.";

        Debug.Log(playerTime);

        // The customer count is keyed by level number only, so it is the same in every market.
        CustomerNo = PlayerPrefs.GetInt("Level" + (PlayerPrefs.GetInt("SelectedLevel") + 1) + "Customer");
        ctext.text = CustomerNo.ToString();

        Debug.Log("c" + CustomerNo);



        // The shown earnings and the amount added to Coins are the same literal 35 and must be
        // changed together.
        earnCoin.text = "35";


        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 35);
        PlayerPrefs.Save();


        totalCoin.text = PlayerPrefs.GetInt("Coins").ToString();


        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject);

        Debug.Log(PlayerPrefs.GetInt("Market1SelectedLevel" + 1 + "Star"));
        // Unlocks the next level of the played market by writing 0; SelectedLevel 2 (level 3) of
        // market 1 unlocks "Market1Level4". After level 10 this writes a Level11 key.
        PlayerPrefs.SetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (PlayerPrefs.GetInt("SelectedLevel") + 2), 0);
        PlayerPrefs.Save();
        GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showInterstitialAd();

        GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showBannerAd();

    }





    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Leaves SelectedLevel unchanged and fades with the same argument 2 that nextLevel uses after
    /// advancing, so the same level is chosen again.
    /// </summary>
    public void replay()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();

        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();


        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 2);
    }

    public void mainmenu()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();

        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();

        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 0);
    }

    public void nextLevel()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();

        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        // SelectedLevel is 0-based, so 9 means level 10, the last one, which fades with argument 1
        // instead of advancing. For example, SelectedLevel 4 becomes 5 before the fade with
        // argument 2.
        if (PlayerPrefs.GetInt("SelectedLevel") + 1 == 10)
        {
            GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 1);

        }
        else
        {
            PlayerPrefs.SetInt("SelectedLevel", PlayerPrefs.GetInt("SelectedLevel") + 1);
            PlayerPrefs.Save();


            GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 2);
        }
    }
}

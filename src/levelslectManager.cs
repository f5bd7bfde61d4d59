/*
 * Drives the level-select screen from PlayerPrefs. Start fades the canvas in. Every frame, Update
 * redraws the lock icons and star icons from keys scoped by the value of MarketSelected. A level
 * tap either opens the locked popup or stores SelectedLevel and starts a fade.
 */
using UnityEngine;

public class levelslectManager : MonoBehaviour
{
    /// <summary>
    /// Index i is the lock icon for the key Level(i+1), and its active state is what lvlSlectedBtn
    /// reads to decide whether a level is locked.
    /// </summary>
    public GameObject[] Locked;
    /// <summary>
    /// Parent of the level buttons. Child i is level i+1, and that child's children 1 to 3 are its
    /// star images.
    /// </summary>
    public GameObject LevelButton;
    public GameObject[] star;

    // Start is called before the first frame update
    void Start()
    {
        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject);
    }
    /// <summary>
    /// Both checks re-read PlayerPrefs every frame, so a value saved elsewhere shows without
    /// reloading the scene.
    /// </summary>
    private void Update()
    {
        Lockiconcheck();
        starcheck();
    }

    /// <summary>
    /// no is zero-based and indexes Locked directly, so button 0 belongs to the key Level1.
    /// </summary>
    public void lvlSlectedBtn(int no)
    {
        if(Locked[no].active)
        {
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().DisplayPopUp();
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpHeadingText.text = "LEVEL LOCKED";
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpMessageText.text = "please play the previous levels to unlock this LEVEL";
        }
        else
        {
            GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
            GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 2);
            // The zero-based index is stored as it is, so selecting the level keyed Level3 saves
            // 2.
            PlayerPrefs.SetInt("SelectedLevel", no);
            // PlayerPrefs.Save writes to disk at once, so the choice survives even if the app does
            // not exit normally.
            PlayerPrefs.Save();
        }
    }

    public void mainmenu()
    {
        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 0);;
        GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showInterstitialAd();
    }
    /// <summary>
    /// A Market{MarketSelected}LevelN value of 1 shows the lock on index N-1, and 0 hides it. Any
    /// other value leaves the icon as it is. A missing key reads as 0, so a level with no saved flag
    /// shows as unlocked.
    /// </summary>
    void Lockiconcheck()
    {
        for(int i=0;i<Locked.Length;i++)
        {
            // A missing MarketSelected reads as 0, so the first key checked is then Market0Level1.
            if (PlayerPrefs.GetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (i+1)) == 0)
            {
                Locked[i].SetActive(false);
            }
            if(PlayerPrefs.GetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (i+1)) == 1)
            {
                Locked[i].SetActive(true);
            }
        }

    }
    /// <summary>
    /// The body never uses child, so the ten-level refresh below runs once for every child of
    /// LevelButton.
    /// </summary>
    void starcheck()
    {
        foreach (Transform child in LevelButton.transform)
        {
            // Assumes ten levels. LevelButton needs at least ten children, each with at least four
            // children, or GetChild throws.
            for (int i = 0; i < 10; i++)
            {
                // The saved star count 0 to 3 turns on that many of children 1, 2 and 3. For
                // example, 2 turns on 1 and 2 and turns off 3. A missing key reads as 0, so no
                // stars show, and any other value leaves the images as they are.
                if (PlayerPrefs.GetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (i + 1) + "Star") == 0)
                {
                    LevelButton.transform.GetChild(i).transform.GetChild(1).gameObject.SetActive(false);
                    LevelButton.transform.GetChild(i).transform.GetChild(2).gameObject.SetActive(false);
                    LevelButton.transform.GetChild(i).transform.GetChild(3).gameObject.SetActive(false);
                }
                if (PlayerPrefs.GetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (i + 1) + "Star") == 1)
                {
                    LevelButton.transform.GetChild(i).transform.GetChild(1).gameObject.SetActive(true);
                    LevelButton.transform.GetChild(i).transform.GetChild(2).gameObject.SetActive(false);
                    LevelButton.transform.GetChild(i).transform.GetChild(3).gameObject.SetActive(false);
                }
                if (PlayerPrefs.GetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (i + 1) + "Star") == 2)
                {
                    LevelButton.transform.GetChild(i).transform.GetChild(1).gameObject.SetActive(true);
                    LevelButton.transform.GetChild(i).transform.GetChild(2).gameObject.SetActive(true);
                    LevelButton.transform.GetChild(i).transform.GetChild(3).gameObject.SetActive(false);
                }
                if (PlayerPrefs.GetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (i + 1) + "Star") == 3)
                {
                    LevelButton.transform.GetChild(i).transform.GetChild(1).gameObject.SetActive(true);
                    LevelButton.transform.GetChild(i).transform.GetChild(2).gameObject.SetActive(true);
                    LevelButton.transform.GetChild(i).transform.GetChild(3).gameObject.SetActive(true);
                }
            }
        }
    }
}

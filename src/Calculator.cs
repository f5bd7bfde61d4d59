/*
 * Runs a timed checkout loop for one level, keeping coins, bags, robots, candy, tutorial stage,
 * stars and play time in PlayerPrefs. Play starts the level clocks and calls mainfunction, which
 * resets per-customer state and either spawns the next item and customer or, once the spawn count
 * reaches LevelManager.Cust_Range, saves stars and fades out. A customer is served by typing the
 * item price (numButton, checking, Add), taking cash (customerCash), typing the amount paid for
 * sub and then slip, or at once by onRobortClick; both paths end by calling mainfunction. Update
 * runs BarTimer each frame, and an empty bar loads scene 4.
 */
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives one shop level: spawns a customer and an item, checks the typed price, totals it, shows
/// change, and records stars when all customers are served. The remaining-customer count and the
/// star rating are kept separately, in customerCountdown and mainfunction.
/// </summary>
public class Calculator : MonoBehaviour
{
    //calculation
    public Text num1, num2;
    public Button btn1;
    /// <summary>
    /// newnum is a random index that the item pick in randomObj must differ from; oldnum is the
    /// item index actually chosen.
    /// </summary>
    public int rad, newnum, oldnum;
    public Text CoinShow,BagShow, RobotShow, CandyShow;

    public Text balnce,Rupees, customrNumtxt, Bagtxt, machine_txt,cust_rupee;
    public Button BuyBtnAnimation;
    /// <summary>
    /// Customers spawned so far; randomCharacter increments it and mainfunction ends the level when
    /// it equals LevelManager.Cust_Range.
    /// </summary>
    public int noOfCustomer=0;
    /// <summary>
    /// newChar, drawn in mainfunction, is the index the next character pick must differ from;
    /// oldChar is the chosen index.
    /// </summary>
    public int oldChar, newChar;

    public Button total_btn;
    /// <summary>
    /// Running total of matched prices; Add adds rs to it and mainfunction resets it to 0 for each
    /// customer.
    /// </summary>
    float totl;
    /// <summary>
    /// chng is the change that sub shows; Bal_check is compared with totl in customerCash and reset
    /// to 0 for each customer.
    /// </summary>
    public float chng, Bal_check;
    public int level;

    public GameObject pos3, cashContainer, sip, panel, movmnt;
    public GameObject S_Item_Postion, FF_Item_Postion, E_items_postion;
    public GameObject pos, pos1, curncy_pos;
    public GameObject[] Randomt;
    public GameObject[] Fashion_items, Sport_items;
    public GameObject[] FastFood_items, Electronic_items;
    public GameObject[] rand_character;
    public GameObject[] currency, curncy_container_pos;
    public GameObject[] curncy_container;
    public GameObject cashcntnr_animation, bag_animation, Robot_animation;
    public GameObject curent_cust;

    /// <summary>
    /// itemRs is the current item's price, read from its DragingScript; rs is the number last
    /// parsed from num2.
    /// </summary>
    public float itemRs,rs;
    /// <summary>
    /// Set when a typed price matches; DragingScript lets items follow the pointer only while it is
    /// true.
    /// </summary>
    public bool check;
    public int num = 0;
    public int temp;

    public GameObject temp1;
    public GameObject wal;
    public GameObject csh5_animation;
    public int samerupeechck;

    /// <summary>
    /// samee lets clickcurency place notes and is set by customerCash; timechck gates BarTimer; z
    /// marks that customerCountdown has loaded its count.
    /// </summary>
    public bool samee,timechck,z;
    /// <summary>
    /// itemCopy is the spawned item instance, destroyed by RobotWork; containerNote is the single
    /// note clickcurency keeps.
    /// </summary>
    GameObject itemCopy, containerNote;

    [HideInInspector]
    public float Timer = 1f;
    /// <summary>
    /// Level seconds remaining, counted down in Update from 300; mainfunction turns the value left
    /// at the end into stars.
    /// </summary>
    public float timee=300f;
    public Image TimerBar,TimerBar2;

    public GameObject pausePanel;
    public Sprite[] SadImage;

    /// <summary>
    /// Lets sadFace swap the customer sprite once per customer; mainfunction sets it back to true.
    /// </summary>
    bool sad_fcecheck = true;
    public GameObject stars, starPostion;
    public GameObject tutorailPanel,tutorailimage;


    public Text tutorail_txt1,tutorail_txt2,tutorail_txt3,tutorail_txt4,tutorail_txt5,tutorail_txt6;

 
    /// <summary>
    /// Customers still to serve, as shown in customrNumtxt.
    /// </summary>
    private int customersLeft;
    public GameObject StorePanel;


    void Start()
    {
        // Resets the time scale, which pauseBtn sets to 0, so the clocks and BarTimer run.
        Time.timeScale = 1f;

        GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 0.1f;

        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject);

        // The level clock starts full but stays still until Play sets TImeBool.
        timee = 300f;
        TImeBool = false;

        GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().hideBannerAd();


    }
   

    void Update()
    {
        // The level clock runs from Play on, like the play timer. Multiplying by timeScale freezes
        // it while paused, because pauseBtn sets timeScale to 0. deltaTime is already 0 then, so the
        // multiply only matters for other scales.
        if (TImeBool == true)
        {
            timee -= Time.deltaTime * Time.timeScale;
        }
        // The counters are re-read every frame, so purchases, rewards and spending show at once.
        CoinShow.text = PlayerPrefs.GetInt("Coins").ToString();
        BagShow.text = PlayerPrefs.GetInt("Bags").ToString();
        RobotShow.text = PlayerPrefs.GetInt("Robots").ToString();
        CandyShow.text = PlayerPrefs.GetInt("Candy").ToString();
        // BarTimer is called every frame but drains only while timechck is set.
        BarTimer();

        //escape button for pause game
        escapeBtn();

       if (TImeBool == true)
        {
            // deltaTime is 0 while paused, so pauses are not counted; mainfunction saves this
            // total as PlayerTime.
            playrtime = playrtime + Time.deltaTime;
        }
    }

    /// <summary>
    /// Called from Play and after each served customer; the resets below clear the previous
    /// customer's state before the next spawn or the level end.
    /// </summary>
    public void mainfunction()
    {
        sad_fcecheck = true;
        Timer = 1;
        totl = 0;
        chng = 0;
        Bal_check = 0;
        rs = 0;
        num = 0;
        num1.text = "";
        num2.text = "";
        machine_txt.text = "";

        // Restarts the bar drain; the cash container stays hidden until sub opens it again.
        timechck = true;
        total_btn.enabled=false;
        cashContainer.SetActive(false);
        wal.SetActive(false);
        temp = 0;
        // Both picks only serve as values to avoid: randomObj and randomCharacter reroll while
        // their own pick equals them.
        newnum = UnityEngine.Random.Range(0, Randomt.Length);

        newChar = UnityEngine.Random.Range(0, rand_character.Length);

        if (PlayerPrefs.GetInt("Tutorial") == 4)
        {
            Debug.Log("Tutorail");
            GameObject.Find("GameManager").GetComponent<Calculator>().tutorailPanel.SetActive(true);
            GameObject.Find("GameManager").GetComponent<Calculator>().tutorail_txt3.gameObject.SetActive(false);
            GameObject.Find("GameManager").GetComponent<Calculator>().tutorail_txt4.gameObject.SetActive(false);
            GameObject.Find("GameManager").GetComponent<Calculator>().tutorail_txt5.gameObject.SetActive(false);
            GameObject.Find("GameManager").GetComponent<Calculator>().tutorail_txt6.gameObject.SetActive(true);
            GameObject.Find("GameManager").GetComponent<Calculator>().tutorailimage.GetComponent<Animation>().Play("robot");

            PlayerPrefs.SetInt("Tutorial", 5);
            PlayerPrefs.Save();
        }

        // noOfCustomer counts spawns made before this call, so with Cust_Range 3 the first three
        // calls spawn customers 1 to 3 and the fourth ends the level.
        if (noOfCustomer == GetComponent<LevelManager>().Cust_Range)
        {
            // Stars come from the level time left: 250 s or more (50 s used) gives 3, 210 s or
            // more gives 2, otherwise 1; a slower replay keeps the earlier best. The key is per
            // market and level, with SelectedLevel + 1, so level index 0 of market 1 writes
            // Market1Level1Star.
            if (timee >= 250)
            {
                Debug.Log("three start");
                // Writing 3 directly has the same effect as keeping the best, since 3 is the
                // highest value written here.
                PlayerPrefs.SetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (PlayerPrefs.GetInt("SelectedLevel") + 1) + "Star", 3);
                PlayerPrefs.Save();
            }
            else if (timee >= 210)
            {
                Debug.Log("two star");
                int earlierStars = PlayerPrefs.GetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (PlayerPrefs.GetInt("SelectedLevel") + 1) + "Star");
                PlayerPrefs.SetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (PlayerPrefs.GetInt("SelectedLevel") + 1) + "Star", Math.Max(earlierStars, 2));
                PlayerPrefs.Save();
            }
            else
            {
                int earlierStars = PlayerPrefs.GetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (PlayerPrefs.GetInt("SelectedLevel") + 1) + "Star");
                Debug.Log("one start");
                PlayerPrefs.SetInt("Market" + PlayerPrefs.GetInt("MarketSelected") + "Level" + (PlayerPrefs.GetInt("SelectedLevel") + 1) + "Star", Math.Max(earlierStars, 1));
                PlayerPrefs.Save();
            }
            // Stops both clocks so that the saved PlayerTime and timee no longer change.
            TImeBool = false;
            totalTime = playrtime;
            PlayerPrefs.SetFloat("PlayerTime", totalTime);
            PlayerPrefs.Save();
             
            GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 3);
        }
        else
        {
            // Order matters: randomCharacter increments noOfCustomer, and the first
            // customerCountdown call only loads the stored count.
            randomObj();
            randomCharacter();
            TimerBar2.gameObject.SetActive(true);
            bag_animation.GetComponent<Animation>().Play("bag1");
            customerCountdown();
        }
            
    }

    public void numButton(int no)
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().CalculatorBtnClip();
        if (num2.text == "wrongnumber" || num2.text.StartsWith("Bal:"))
        {
            num2.text = "";
        }
        // Digits append, so pressing 1 then 5 gives "15" and rs 15.
        num2.text += no.ToString();

        // The whole typed string is re-parsed after each digit. The "wrongnumber" sentinel and the
        // "Bal:" label are cleared first so the parse does not throw.
        rs = float.Parse(num2.text);
    }

    public void checking()
    {
        // Exact float comparison of the typed number with the item price; a match adds it to the
        // total and unlocks dragging, and a miss shows the sentinel that the next digit clears.
        if (rs == itemRs)
        {
            Add();
            check = true;


        }
        else
        {
            num2.text = "wrongnumber";
        }
        

    }

    public void ClearBtn()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        // Only the text is cleared; rs keeps its last parsed value until the next digit is typed.
        num2.text = "";
    }

    public void randomObj()
    {

        // With int bounds the maximum is excluded, so num is always 3.
        num = UnityEngine.Random.Range(3, 4);
        oldnum = UnityEngine.Random.Range(0, Fashion_items.Length);

        // Rerolls by recursion until the index differs from newnum.
        if (newnum == oldnum)
        {
            randomObj();

        }
        else
        {
            // Only the chosen template stays active; the item the player handles is the copy made
            // under pos3.
            foreach (GameObject a in Fashion_items)
            {
                a.SetActive(false);

            }
            Fashion_items[oldnum].SetActive(true);
            itemCopy = GameObject.Instantiate(Fashion_items[oldnum], pos3.transform.position, Quaternion.identity);
            itemCopy.transform.parent = pos3.transform;
            itemCopy.GetComponent<Animation>().Play();

            // The copy's price becomes the target that checking compares rs against.
            itemRs = itemCopy.GetComponent<DragingScript>().im1;

            
        }
    }

    public void randomCharacter()
    {


        oldChar = UnityEngine.Random.Range(0, rand_character.Length);

        // Rerolls by recursion until the index differs from newChar.
        if (newChar == oldChar)
        {
            randomCharacter();

        }
        else
        {
            foreach (GameObject a in rand_character)
            {
                a.SetActive(false);

            }
            rand_character[oldChar].SetActive(true);
            newChar = oldnum;

            // temp1 is the live customer that sadFace, RobotWork and character_outanimation act
            // on, and later destroy.
            temp1 = GameObject.Instantiate(rand_character[oldChar], pos1.transform.position, Quaternion.identity);
            temp1.transform.parent = pos1.transform;
            curent_cust = temp1;
            noOfCustomer++;
        }

    }

    public void buyBags()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        // Each shop item costs 5 coins; exactly 5 coins is enough and leaves 0.
        if (PlayerPrefs.GetInt("Coins") >= 5)
        {
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 5);
            PlayerPrefs.SetInt("Bags", PlayerPrefs.GetInt("Bags") + 1);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("low your coins");
        }

    }

    public void buyRobots()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        // Same 5-coin price as buyBags, adding one robot for onRobortClick.
        if (PlayerPrefs.GetInt("Coins") >= 5)
        {
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 5);
            PlayerPrefs.SetInt("Robots", PlayerPrefs.GetInt("Robots") + 1);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("low your coins");
        }
    }
    public void buyCandy()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        // Same 5-coin price, adding one candy for CandyFull to spend.
        if (PlayerPrefs.GetInt("Coins") >= 5)
        {
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 5);
            PlayerPrefs.SetInt("Candy", PlayerPrefs.GetInt("Candy") + 1);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.Log("low your coins");
        }
    }

    public void Play()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        // The level needs at least one bag per customer: with Cust_Range 4 and 3 bags, Bagtxt is
        // shown and nothing starts.
        if (PlayerPrefs.GetInt("Bags") >= GetComponent<LevelManager>().Cust_Range)
        {
            panel.SetActive(false);
            // Starts the level clock and the play timer before the first spawn.
            TImeBool = true;
           
            mainfunction();

            // Tutorial flow: 0→1 in Play, 1→2 in Add, 2→3 in customerCash, 3→4 in sub, 4→5 in
            // mainfunction. Each step fires only when its predecessor state is stored.
            if (PlayerPrefs.GetInt("Tutorial") == 0)
            {
                Debug.Log("Tutorail");
                tutorailPanel.SetActive(true);
                tutorail_txt1.gameObject.SetActive(true);
                tutorailimage.GetComponent<Animation>().Play("1");

                PlayerPrefs.SetInt("Tutorial",1);
                PlayerPrefs.Save();
            }
        }
        else
        {
            Bagtxt.gameObject.SetActive(true);
            Bagtxt.GetComponent<Animation>().Play("text");
        }
        
    }

    public void Add()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().CalculatorBtnClip();
        // Adds the just-matched rs to the running total and shows the total on both displays.
        totl = totl + rs;
        num1.text = totl.ToString();
        machine_txt.text = totl.ToString();

        if (PlayerPrefs.GetInt("Tutorial") == 1)
        {
            Debug.Log("Tutorail");
            tutorailPanel.SetActive(true);
            tutorail_txt1.gameObject.SetActive(false);
            tutorail_txt2.gameObject.SetActive(true);
            tutorailimage.GetComponent<Animation>().Play("2");

            PlayerPrefs.SetInt("Tutorial", 2);
            PlayerPrefs.Save();
            Debug.Log( PlayerPrefs.GetInt("Tutorial"));

        }
    }
    public void sub()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        // rs here is the last typed number: a total of 30 and a typed 50 give "Bal:20". The "Bal:"
        // prefix makes numButton clear the display on the next digit.
        chng = rs - totl;
        num2.text = "Bal:" + chng.ToString();
        cashContainer.SetActive(true);
        cashcntnr_animation.GetComponent<Animation>().Play();

        if (PlayerPrefs.GetInt("Tutorial") == 3)
        {
            Debug.Log("Tutorail");
            tutorailPanel.SetActive(true);
            tutorail_txt3.gameObject.SetActive(false);
            tutorail_txt4.gameObject.SetActive(true);
            tutorail_txt5.gameObject.SetActive(true);
            tutorailimage.GetComponent<Animation>().Play("5");

            PlayerPrefs.SetInt("Tutorial", 4);
            PlayerPrefs.Save();
        }


    }
    public void slip()
    {
        // Stops the bar so the leaving customer can no longer trigger the timeout in BarTimer.
        timechck = false;
        cashContainer.SetActive(false);
        sip.GetComponent<Animation>().Play();
        // Both coroutines run side by side: bag2 plays at 0.9 s, the customer leaves at 2 s, is
        // destroyed at 3 s, and the next customer spawns at 3.5 s.
        StartCoroutine(animationdelay());
        StartCoroutine(character_outanimation());
    }
    IEnumerator character_outanimation()
    {
        yield return new WaitForSeconds(2);
        temp1.GetComponent<Animation>().Play("3");
        GameObject.Find("SoundManager").GetComponent<SoundManager>().CharacterClip();
        bag_animation.GetComponent<Animation>().Play("bag3");
        yield return new WaitForSeconds(1);
        Destroy(temp1.gameObject);
        yield return new WaitForSeconds(0.5f);
        mainfunction();
    }
    public bool r;

        public void chan_rupee()
        {

        // The waits and repeats need a coroutine, so the handler only starts one.
        StartCoroutine(customerCash());

        }

    IEnumerator customerCash()
    {

        // Set before the first wait, so clickcurency can place notes at once.
        samee = true;

        yield return new WaitForSeconds(0.5f);

        // The customer's amount shows the total first; it is replaced below by Bal_check when that
        // is larger.
        cust_rupee.text = totl .ToString();
        
            if (Bal_check > totl)
            {
                cust_rupee.text = Bal_check.ToString();

            if (PlayerPrefs.GetInt("Tutorial") == 2)
            {
                Debug.Log("Tutorail");
                tutorailPanel.SetActive(true);
                tutorail_txt2.gameObject.SetActive(false);
                tutorail_txt3.gameObject.SetActive(true);
                tutorailimage.GetComponent<Animation>().Play("3");

                PlayerPrefs.SetInt("Tutorial", 3);
                PlayerPrefs.Save();
            }
           

        }
            else if(Bal_check < totl )
            {

                GameObject note = Instantiate(currency[UnityEngine.Random.Range(0, currency.Length)], curncy_pos.transform.position, Quaternion.identity);
                note.transform.parent = curncy_pos.transform;
                StartCoroutine(customerCash());

            }
      

    }
    
    IEnumerator animationdelay()
    {
        yield return new WaitForSeconds(.9f);
        bag_animation.GetComponent<Animation>().Play("bag2");
    }
    public Boolean g;

        public void noteGenrator()
    {
        // g is set and not cleared here, so the three random notes spawn on the first call only.
        if (g == false)
        {

            GameObject firstNote = Instantiate(currency[UnityEngine.Random.Range(0, currency.Length)], curncy_pos.transform.position, Quaternion.identity);
            firstNote.transform.parent = curncy_pos.transform;

            GameObject secondNote = Instantiate(currency[UnityEngine.Random.Range(0, currency.Length)], curncy_pos.transform.position, Quaternion.identity);
            secondNote.transform.parent = curncy_pos.transform;

            GameObject thirdNote = Instantiate(currency[UnityEngine.Random.Range(0, currency.Length)], curncy_pos.transform.position, Quaternion.identity);
            thirdNote.transform.parent = curncy_pos.transform;
            g = true;
        }

    }

    /// <summary>
    /// Only one container note exists at a time: the previous one, containerNote, is destroyed
    /// before a new one is placed at the given slot. Placement also requires samee, which
    /// customerCash sets.
    /// </summary>
    public void clickcurency( int slot)
    {



        // r is false only before the first click, when there is no previous note to destroy.
        if (r == true)
        {
            Destroy(containerNote);
        }
        if(samee ==true)
        {

        // The slot index picks both the note prefab and its position, so the two arrays line up by
        // index; clicking slot 2 then slot 0 leaves only slot 0's note.
        GameObject note = Instantiate(curncy_container[slot], curncy_container_pos[slot].transform.position, Quaternion.identity);
        note.transform.parent = curncy_container_pos[slot].transform;

        containerNote = note;
        }
        r = true;
    }
    IEnumerator RobotWork()
    {
        // Timeline: the item is removed at once, bag2 plays at 1.5 s, the customer exits at 3.5 s,
        // the robot leaves at 4.5 s, the customer is destroyed at 5.5 s, and one bag is spent
        // before the next customer at 6 s.
        GameObject.Find("SoundManager").GetComponent<SoundManager>().RobotClip();
        Robot_animation.GetComponent<Animation>().Play("RobertIn");
        Destroy(itemCopy.gameObject);
        yield return new WaitForSeconds(1.5f);

        bag_animation.GetComponent<Animation>().Play("bag2");
        yield return new WaitForSeconds(2);
        temp1.GetComponent<Animation>().Play("3");
        GameObject.Find("SoundManager").GetComponent<SoundManager>().CharacterClip();
        bag_animation.GetComponent<Animation>().Play("bag3");
        yield return new WaitForSeconds(1);
        Robot_animation.GetComponent<Animation>().Play("RobortOut");
        yield return new WaitForSeconds(1);
        Destroy(temp1.gameObject);
        yield return new WaitForSeconds(0.5f);
        PlayerPrefs.SetInt("Bags", PlayerPrefs.GetInt("Bags") - 1);
        PlayerPrefs.Save();
        mainfunction();
    }

    public void onRobortClick()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        // The robot is charged up front. The bag is charged at the end of RobotWork. The customer's
        // bar is hidden once the customer is served, so a customer is served once.
        if (PlayerPrefs.GetInt("Robots") > 0 && TimerBar2.gameObject.activeInHierarchy)
        {
            PlayerPrefs.SetInt("Robots", PlayerPrefs.GetInt("Robots") - 1);
            PlayerPrefs.Save();
            StartCoroutine(RobotWork());
            timechck = false;
            TimerBar2.gameObject.SetActive(false);
            cashContainer.SetActive(false);

        }
        else
        {
            Debug.Log("low your Robot");
        }
    }

    public void BarTimer()
    {
        if (timechck == true)
        {
            // The drain is per frame, not per second: with BarTime 0.001 the bar empties after
            // 1000 frames, about 17 s at 60 fps; timeScale 0 stops it while paused.
            Timer = Timer - GetComponent<LevelManager>().BarTime * Time.timeScale;
            if (Timer <= 0)
            {
                Timer = 0;
                timechck = false;
                SceneManager.LoadScene(4);
                TimerBar2.gameObject.SetActive(false);
            }

            // Below 0.3 the bar turns red and the customer turns sad; at exactly 0.3 the colour is
            // left as it was.
            if (Timer < 0.3)
            {
                TimerBar.color = Color.red;
                sadFace();
            }
            else if (Timer > 0.3)
            {
                TimerBar.color = Color.white;
            }
            TimerBar.fillAmount = Timer;
        }

    }

    public void mainmenu()
    {
        // Resets the time scale first, since this can be reached from the pause panel, where it is
        // 0.
        Time.timeScale = 1;
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 0);
        GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 1;

        GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showInterstitialAd();
        GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showBannerAd();
    }

    public void customerCountdown()
    {
        // The first call only loads the stored count without showing it; each later call subtracts
        // one and shows it. With 5 stored, customer 1 loads 5 and customer 2 shows 4.
        if (z == false)
        {
            customersLeft = PlayerPrefs.GetInt("Level" + (PlayerPrefs.GetInt("SelectedLevel") + 1) + "Customer");
            z = true;
        }
        else
        {
            customersLeft--;
            customrNumtxt.text = customersLeft.ToString();
        }
                
    }

    public void pauseBtn()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        pausePanel.SetActive(true);
        GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 1;
        // A time scale of 0 freezes Update's level clock, the play timer and BarTimer; resumeBtn
        // or tutoralPanelClick set it back to 1.
        Time.timeScale = 0;

        GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showInterstitialAd();

    }
    public void resumeBtn()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 0.1f;
        pausePanel.SetActive(false);
        Time.timeScale = 1;
    }
    public void Replay()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        pausePanel.SetActive(false);
        SceneManager.LoadScene(2);
    }

    void escapeBtn()
    {
        // Unity also reports the Android back button as Escape, so either one opens the same pause
        // as the button.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            pauseBtn();
        }
    }

    public void sadFace()
    {
        // Tags character1 to character6 map to SadImage 0 to 5; any other tag leaves the flag set,
        // so the check repeats each frame while the bar stays low.
        if (sad_fcecheck == true)
        {
            if (temp1.tag == "character1")
            {
                Debug.Log("character1");

                temp1.GetComponent<Image>().sprite = SadImage[0];
                sad_fcecheck = false;
            }
            else if (temp1.tag == "character2")
            {
                Debug.Log("character2");
                temp1.GetComponent<Image>().sprite = SadImage[1];
                sad_fcecheck = false;
            }
            else if (temp1.tag == "character3")
            {
                Debug.Log("character3");
                temp1.GetComponent<Image>().sprite = SadImage[2];
                sad_fcecheck = false;
            }
            else if (temp1.tag == "character4")
            {
                Debug.Log("character4");
                temp1.GetComponent<Image>().sprite = SadImage[3];
                sad_fcecheck = false;
            }
            else if (temp1.tag == "character5")
            {
                Debug.Log("character5");
                temp1.GetComponent<Image>().sprite = SadImage[4];
                sad_fcecheck = false;
            }
            else if (temp1.tag == "character6")
            {
                Debug.Log("character6");
                temp1.GetComponent<Image>().sprite = SadImage[5];
                sad_fcecheck = false;
            }
        }
    }
    /// <summary>
    /// Refills the bar and spends a candy, when there is one.
    /// </summary>
    public void CandyFull()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().CandyFillClip();
        // The sound plays whether or not a candy is spent.
        if (PlayerPrefs.GetInt("Candy") > 0)
        {
            // Refilling to 1 also lets the next BarTimer call turn the bar white again.
            Timer = 1;
            PlayerPrefs.SetInt("Candy", PlayerPrefs.GetInt("Candy") - 1);
            PlayerPrefs.Save();
        }
    }

    public void tutoralPanelClick()
    {
        tutorailPanel.SetActive(false);
        // Sets the time scale to 1 whatever it was, so it also ends a pause.
        Time.timeScale = 1;
    }


    public float playrtime;
    /// <summary>
    /// Set by Play and cleared at Start and at the level end; it gates both clocks in Update.
    /// </summary>
    public bool TImeBool;
    public float totalTime;

    public void shopBtn()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        // The store and the start panel are swapped; closeStoreBtn swaps them back.
        StorePanel.SetActive(true);
        panel.SetActive(false);
    }

    public void ShowVideoAdd()
    {

       if(GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().isRewardedVideoAvailable())
        {
            GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showRewardedVideo(gameObject.name);
        }
        else
        {
            // Without a video, a popup explains and no coins are given.
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().DisplayPopUp();
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpHeadingText.text = "Sorry";
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpMessageText.text = "No Video Available. Please try again Later!";
        }
    }

    public void userCompletedChartboostVideo()
    {
        GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().DisplayPopUp();
        GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpHeadingText.text = "Success";
        GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpMessageText.text = "Congratulations! You've Earned 30 Free Coins";

        // The reward is 30 coins, saved at once, enough for six 5-coin shop items.
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 30);
        PlayerPrefs.Save();
    }

    public void closeStoreBtn()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        StorePanel.SetActive(false);
        panel.SetActive(true);
    }
}

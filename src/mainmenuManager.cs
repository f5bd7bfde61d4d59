/*
 * Runs the main menu. Start plays the logo animation, fades the canvas in and shows the
 * cross-promotion icon. Update watches Escape to open the quit popup. Button handlers look up the
 * sound, fade, popup, cross-promotion and ads objects by name on every call. Opening the store
 * panel hides the cross-promotion icon and closing it shows the icon again.
 * userCompletedChartboostVideo grants 30 coins.
 */
using UnityEngine;

public class mainmenuManager : MonoBehaviour
{
    /// <summary>
    /// Shown by ClickOnStore and hidden by ClickOnClose.
    /// </summary>
    public GameObject StorePanel;
    public GameObject Logo;
    public GameObject logoneon;


    /// <summary>
    /// GameObject.Find returns null when no object has that name, and the chained GetComponent call
    /// then throws a NullReferenceException, so these scene objects must exist.
    /// </summary>
    void Start()
    {
        Logo.GetComponent<Animation>().Play("superMarketLogo");
        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject); 
        GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon();
    }

    void Update()
    {
        escapeBtn();
    }

    /// <summary>
    /// The fade starts and the interstitial is requested in the same call, after the icon is
    /// hidden.
    /// </summary>
    public void playBtn()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject, 1); 
        GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().hideCPIcon();
        GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showInterstitialAd();
    }
    private void escapeBtn()
    {
        // GetKeyDown is true only on the frame the key goes down, so holding Escape opens the
        // popup once. On Android, Unity reports the back button as Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().displayApplicationQuitPopup();
        }
    }
    public void ClickOnClose()
    {
        StorePanel.SetActive(false);
        GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon();
    }
    public void ClickOnStore()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().PopupClip();
        StorePanel.SetActive(true);
        GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().hideCPIcon();
    }

    /// <summary>
    /// Checks availability first, so a missing video shows the apology popup instead of calling
    /// showRewardedVideo. This object's name is passed along with the call.
    /// </summary>
    public void ShowVideoAdd()
    {
        if (GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().isRewardedVideoAvailable())
        {
            GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showRewardedVideo(gameObject.name);
        }
        else
        {
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().DisplayPopUp();
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpHeadingText.text = "Sorry";
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpMessageText.text = "No Video Available. Please try again Later!";
        }
    }
    /// <summary>
    /// The popup is shown first, then its heading and message are filled in.
    /// </summary>
    public void userCompletedChartboostVideo()
    {
        GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().DisplayPopUp();
        GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpHeadingText.text = "Success";
        GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpMessageText.text = "Congratulations! You've Earned 30 Free Coins";
        // A missing Coins key reads as 0, so the first reward leaves 30. A balance of 120 becomes
        // 150.
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 30);
        PlayerPrefs.Save();
    }
    public void Rateus()
    {
        GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showRateUs();
    }
    public void Moregame()
    {
        GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showMoreApps();
    }
    public void privacypolicy()
    {
        GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().ShowPrivacyPolicy();
    }
}

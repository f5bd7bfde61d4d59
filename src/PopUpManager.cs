using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The message popup, whose heading and text the callers fill in, and the quit popup that the back
/// key opens. Each popup's own buttons close it; the quit popup's confirm button quits.
/// </summary>
public class PopUpManager : MonoBehaviour
{
	public GameObject popUpPanel, quitPopUpPanel;
	public Text popUpHeadingText, popUpMessageText;

	public void DisplayPopUp()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().PopupClip();
		popUpPanel.SetActive(true);
	}

	public void closePopUp()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
		popUpPanel.SetActive(false);
	}

	public void displayApplicationQuitPopup()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().PopupClip();
		quitPopUpPanel.SetActive(true);
	}

	public void closeQuitPopUp()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().ButtonSoundClip();
		quitPopUpPanel.SetActive(false);
	}

	public void quitApplication()
	{
		Application.Quit();
	}
}

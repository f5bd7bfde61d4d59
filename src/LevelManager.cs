/*
 * Sets up the level scene from PlayerPrefs. The 0-based SelectedLevel is shown as a 1-based number
 * and picks the Time and Customer keys, so SelectedLevel 3 reads "Level4Time" and
 * "Level4Customer". The customer count goes to Cust_Range, to both texts and to the Calculator.
 */
using UnityEngine;
using UnityEngine.UI;


public class LevelManager : MonoBehaviour {
	public Sprite[] levelMarket;
	public Sprite[] calculator;
	public Image BackgroundImage;
	public Image CalculatorImage;
	public Text levelNum;
	public Text CustomerNum;

	public float BarTime;
	public int Cust_Range;
	// Use this for initialization
	void Start () {
		levelNum.text = (PlayerPrefs.GetInt ("SelectedLevel") + 1).ToString ();
		BarTime =PlayerPrefs.GetFloat ("Level" + (PlayerPrefs.GetInt ("SelectedLevel") + 1) + "Time");
		Cust_Range=PlayerPrefs.GetInt ("Level" + (PlayerPrefs.GetInt ("SelectedLevel") + 1) + "Customer");
		// Expects a Calculator on this same GameObject, because GetComponent looks only here.
		this.GetComponent<Calculator> ().customrNumtxt.text = Cust_Range.ToString ();
		CustomerNum.text = Cust_Range.ToString ();
		}
	
	// Update is called once per frame
	void Update () {

	
	}
}

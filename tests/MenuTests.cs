/*
 * Checks the main menu right after Program.Start on an empty prefs file: the seeded prefs, the
 * objects kept across scenes, music, store, links, popups, ads and fades. Play's constructor
 * points PLAYERPREFS at a fresh file, so a second Program.Start reads the values saved to it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FirstRunSeedsThePrefsOnceAndKeepsOneGlobalObject()
	{
		// Seeded values are 200 coins, one bag, five robots, five candies and tutorial 0;
		// Market1Level1 and Market2Level1 are open (0), Market1Level2 and Market2Level10 locked
		// (1).
		Assert.Equal(new[] { 200, 1, 5, 5, 0 }, new[] { "Coins", "Bags", "Robots", "Candy", "Tutorial" }.Select(PlayerPrefs.GetInt));
		Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { "Market1Level1", "Market1Level2", "Market2Level1", "Market2Level10" }.Select(PlayerPrefs.GetInt));
		Assert.Equal(3, PlayerPrefs.GetInt("Level4Customer"));
		Assert.Equal(0.0002f, PlayerPrefs.GetFloat("Level5Time"));

		// Going to market select and back must not duplicate the objects kept across scenes.
		Do("tap MainMenu playBtn", "wait 1", "key Escape", "wait 1");
		Assert.True(Shown("MainMenu"));
		Assert.Single(Engine.Objects, o => o.name == "GlobalGameObject");
		Assert.Single(Engine.Objects, o => o.name == "MusicManager");

		PlayerPrefs.SetInt("Coins", 7);
		PlayerPrefs.Save();
		// Restarting keeps the saved 7 coins instead of seeding 200 again.
		Program.Start();
		Assert.Equal(7, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void MusicLoopsPausesAndChangesSongsAndTheScreensSetItsVolume()
	{
		AudioSource music = Get<AudioSource>("MusicManager");
		Assert.True(music.isPlaying);
		Assert.Equal("BackgroundMusic", music.clip.name);
		Do("tap MusicManager pauseMusic");
		Assert.False(music.isPlaying);
		Do("tap MusicManager resumeMusic");
		Assert.True(music.isPlaying);
		Assert.Contains("MusicManager plays StopWatch", Do("tap MusicManager changeMusic"));
		Assert.Contains("MusicManager plays BackgroundMusic", Do("tap MusicManager changeMusic"));
		Assert.Contains("MusicManager plays StopWatch", Do("tap MusicManager StopWatchSound"));
		Assert.Contains("MusicManager plays BackgroundMusic", Do("tap MusicManager backgroundSound"));
		// Once stopped, the music starts BackgroundMusic again within 0.1 s.
		music.Stop();
		Assert.Contains("MusicManager plays BackgroundMusic", Do("wait 0.1"));

		ToLevel();
		// In a level the music drops to 0.1 and returns to 1 when paused or on leaving.
		Assert.Equal(0.1f, music.volume);
		Do("tap GameManager pauseBtn");
		Assert.Equal(1f, music.volume);
		Do("tap GameManager resumeBtn");
		Assert.Equal(0.1f, music.volume);
		Do("tap GameManager mainmenu");
		Assert.Equal(1f, music.volume);
	}

	[Fact]
	public void MainMenuOpensTheStoreLinksQuitPopupAndMarkets()
	{
		Assert.True(Shown("CrossPromotionIcon"));
		Do("tap MainMenu ClickOnStore");
		Assert.True(Shown("StorePanel"));
		Assert.False(Shown("CrossPromotionIcon"));
		Do("tap MainMenu ClickOnClose");
		Assert.False(Shown("StorePanel"));
		Assert.True(Shown("CrossPromotionIcon"));

		// Each link button prints the address it opens.
		string links = Do("tap MainMenu Rateus", "tap MainMenu Moregame", "tap MainMenu privacypolicy");
		Assert.Contains("Opened https://example.com/rate-us", links);
		Assert.Contains("Opened https://example.com/more-games", links);
		Assert.Contains("Opened https://example.com/privacy-policy", links);

		Do("key Escape");
		Assert.True(Shown("QuitPopUp"));
		Do("tap PopupCanvas closeQuitPopUp");
		Assert.False(Shown("QuitPopUp"));
		Do("key Escape", "tap PopupCanvas quitApplication");
		// quitApplication reaches Engine.OnQuit, which the test's constructor set to raise quit.
		Assert.True(quit);

		Assert.Contains("Interstitial ad shown", Do("tap MainMenu playBtn"));
		Assert.False(Shown("CrossPromotionIcon"));
		Do("wait 1");
		Assert.True(Shown("MarketSelect"));
	}

	[Fact]
	public void RewardedVideoGivesThirtyCoinsAndSaysSorryWhenThereIsNone()
	{
		// Each rewarded video adds 30 coins, 200 to 230 to 260, with a Success popup.
		Assert.Contains("Rewarded video shown", Do("tap MainMenu ShowVideoAdd"));
		Assert.Equal(230, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("Success", TextOf("PopUpHeading"));
		Do("tap PopupCanvas closePopUp");
		Assert.False(Shown("PopUp"));
		Do("tap MainMenu ShowVideoAdd", "tap PopupCanvas closePopUp");
		Assert.Equal(260, PlayerPrefs.GetInt("Coins"));

		// The first video in the level still pays (290); the next one shows Sorry and pays
		// nothing.
		Get<AdsInappManager>("AdsInAppManager").rewardedVideoAdUnitId = null;
		ToLevel();
		Do("tap GameManager ShowVideoAdd");
		Assert.Equal(290, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("290", TextOf("Coins"));
		Do("tap PopupCanvas closePopUp", "tap GameManager ShowVideoAdd");
		Assert.Equal("Sorry", TextOf("PopUpHeading"));
		Assert.Equal(290, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void ScreensFadeInAndFadeOutBeforeTheNextSceneWithAdsOnTheWay()
	{
		CanvasGroup canvas = Get<CanvasGroup>("Canvas");
		string shown = Do("tap MainMenu playBtn", "wait 0.25");
		Assert.Contains("Interstitial ad shown", shown);
		// Partway through the fade-out the alpha is between 0.3 and 0.7 and the old screen is
		// still up.
		Assert.InRange(canvas.alpha, 0.3f, 0.7f);
		Assert.True(Shown("MainMenu"));
		Do("wait 0.25");
		// The new scene has its own canvas, so it is fetched again; it starts almost transparent
		// and is opaque half a second later.
		canvas = Get<CanvasGroup>("Canvas");
		Assert.True(Shown("MarketSelect"));
		Assert.True(canvas.alpha < 0.1f);
		Do("wait 0.5");
		Assert.Equal(1f, canvas.alpha);

		Assert.Contains("Interstitial ad shown", Do("key Escape", "wait 1"));
		WinLevel();
		Assert.Contains("Banner ad shown at Bottom", output.ToString());
	}
}

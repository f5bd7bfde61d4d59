/*
 * Checks the market carousel and the level panel reached from the main menu: stepping through five
 * markets, the locks read from the Market<n>Locked and Market<n>Level<m> prefs, and the stars
 * shown per level. Prefs are changed mid-test, and a short wait is enough for the open panel to
 * show them.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MarketTests : Play
{
	[Fact]
	public void MarketSelectStepsThroughMarketsAndOpensTheLevelPanel()
	{
		// Market 1 is first and has no previous button; four steps reach Market5, the last, which
		// has no next button.
		Do("tap MainMenu playBtn", "wait 1");
		Assert.False(Shown("PreviousBtn"));
		Do("tap MarketSelect NextBtnPlus", "tap MarketSelect NextBtnPlus", "tap MarketSelect NextBtnPlus", "tap MarketSelect NextBtnPlus");
		Assert.True(Shown("Market5"));
		Assert.False(Shown("Market1"));
		Assert.False(Shown("NextBtn"));
		Do("tap MarketSelect previousBtnplus", "tap MarketSelect previousBtnplus", "tap MarketSelect previousBtnplus", "tap MarketSelect previousBtnplus");
		Assert.True(Shown("Market1"));
		Assert.False(Shown("PreviousBtn"));

		// With level 2 open and three stars on each of two levels, both bars are expected at 0.2.
		PlayerPrefs.SetInt("Market1Level2", 0);
		PlayerPrefs.SetInt("Market1Level1Star", 3);
		PlayerPrefs.SetInt("Market1Level2Star", 3);
		Do("tap MarketSelect selectMarketBtnPressed");
		Assert.True(Shown("LevelPanel"));
		Assert.Equal(0.2f, Get<Image>("GreenBarLevel").fillAmount, 4);
		Assert.Equal(0.2f, Get<Image>("RedBarStar").fillAmount, 4);
		Do("tap MarketSelect levelbtn", "wait 1");
		Assert.True(Shown("GameManager"));
	}

	[Fact]
	public void EscapeAndCloseGoBackToTheMenuAndNoSoundPlaysWithoutAButton()
	{
		Do("tap MainMenu playBtn", "wait 1");
		// Waiting alone plays no click, while Escape plays one and returns to the menu.
		Assert.DoesNotContain("ButtonClick", Do("wait 1"));
		Assert.Contains("ButtonClick", Do("key Escape", "wait 1"));
		Assert.True(Shown("MainMenu"));
		Do("tap MainMenu playBtn", "wait 1", "tap MarketSelect closeBtn", "wait 1");
		Assert.True(Shown("MainMenu"));
	}

	[Fact]
	public void LockedMarketShowsItsPopupInsteadOfLevels()
	{
		PlayerPrefs.SetInt("Market2Locked", 1);
		Do("tap MainMenu playBtn", "wait 1", "tap MarketSelect NextBtnPlus");
		Assert.True(Shown("Market2Lock"));
		Do("tap MarketSelect selectMarketBtnPressed");
		Assert.False(Shown("LevelPanel"));
		Assert.Equal("Market Locked", TextOf("PopUpHeading"));
		Do("tap MarketSelect NextBtnPlus");
		// Only market 2 was given the lock key, so market 3 stays open.
		Assert.False(Shown("Market3Lock"));
	}

	[Fact]
	public void LevelSelectFollowsTheLocksAndStartsAnOpenLevel()
	{
		Do("tap MainMenu playBtn", "wait 1", "tap MarketSelect selectMarketBtnPressed");
		Assert.False(Shown("Level1Lock"));
		// Level 2's key is seeded 1, so it starts locked; setting it to 0 removes the lock within
		// 0.1 s without reopening the panel.
		Assert.True(Shown("Level2Lock"));
		PlayerPrefs.SetInt("Market1Level2", 0);
		Do("wait 0.1");
		Assert.False(Shown("Level2Lock"));
		// Button 1 is the second level, so SelectedLevel is 1 and LevelNumber shows "2".
		Do("tap LevelPanel lvlSlectedBtn 1", "wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal("2", TextOf("LevelNumber"));
	}

	[Fact]
	public void LockedLevelShowsItsPopupAndMainMenuGoesBack()
	{
		Do("tap MainMenu playBtn", "wait 1", "tap MarketSelect selectMarketBtnPressed", "tap LevelPanel lvlSlectedBtn 2");
		Assert.Equal("LEVEL LOCKED", TextOf("PopUpHeading"));
		Assert.True(Shown("MarketSelect"));
		Do("wait 1");
		// The locked level's button leaves SelectedLevel at 0.
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedLevel"));
		Do("tap LevelPanel mainmenu", "wait 1");
		Assert.True(Shown("MainMenu"));
	}

	[Fact]
	public void LevelButtonsShowTheStarsWonInTheChosenMarket()
	{
		WinLevel();
		Do("tap LevelComplete mainmenu", "wait 1", "tap MainMenu playBtn", "wait 1", "tap MarketSelect selectMarketBtnPressed");
		Assert.True(Shown("Level1Star1") && Shown("Level1Star2") && Shown("Level1Star3"));
		Assert.False(Shown("Level2Star1"));
		// Level 2 had no stars after the win; setting one shows exactly one.
		PlayerPrefs.SetInt("Market1Level2Star", 1);
		Do("wait 0.1");
		Assert.True(Shown("Level2Star1"));
		Assert.False(Shown("Level2Star2"));
	}
}

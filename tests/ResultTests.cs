/*
 * Checks the level-complete and level-failed screens, reached by WinLevel, EndLevel or a drained
 * customer timer, and where their buttons lead.
 */
using UnityEngine;
using Xunit;

public class ResultTests : Play
{
	[Fact]
	public void LevelCompleteShowsTheResultPaysCoinsAndUnlocksTheNextLevel()
	{
		WinLevel();
		Assert.True(Shown("Star1") && Shown("Star2") && Shown("Star3"));
		Assert.Equal(PlayerPrefs.GetFloat("PlayerTime").ToString("F0") + " Sec.", TextOf("PlayTime"));
		Assert.Equal("2", TextOf("Customers"));
		// Winning level 1 adds 35 coins to the 200 seeded and unlocks Market1Level2 by setting it
		// to 0.
		Assert.Equal("35", TextOf("EarnedCoins"));
		Assert.Equal("235", TextOf("Coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("Market1Level2"));
		// The trailing newline makes this an exact match, so a longer sound name would not pass.
		Assert.Contains("SoundManager plays LevelComplete\n", output.ToString());
		Assert.Contains("Banner ad shown at Bottom", output.ToString());

		Do("tap LevelComplete nextLevel", "wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal("2", TextOf("LevelNumber"));
	}

	[Fact]
	public void LevelCompleteInAnotherMarketShowsAndUnlocksThatMarketsLevels()
	{
		// Winning in market 2 unlocks only that market's next level; Market1Level2 stays locked.
		EndLevel(0, 300f, 2);
		Assert.True(Shown("Star3"));
		Assert.Equal(0, PlayerPrefs.GetInt("Market2Level2"));
		Assert.Equal(1, PlayerPrefs.GetInt("Market1Level2"));
		Do("tap LevelComplete mainmenu", "wait 1", "tap MainMenu playBtn", "wait 1", "tap MarketSelect NextBtnPlus", "tap MarketSelect selectMarketBtnPressed");
		Assert.False(Shown("Level2Lock"));
		Assert.True(Shown("Level1Star3"));
	}

	[Fact]
	public void LevelCompleteReplaysTheLevelOrGoesToTheMenu()
	{
		EndLevel(1);
		Do("tap LevelComplete replay", "wait 1");
		Assert.Equal("2", TextOf("LevelNumber"));
		EndLevel(1);
		Do("tap LevelComplete mainmenu", "wait 1");
		Assert.True(Shown("MainMenu"));
	}

	[Fact]
	public void NextLevelAfterTheLastLevelGoesToMarketSelect()
	{
		// Index 9 is the last level, so next goes to market select and leaves SelectedLevel at 9.
		EndLevel(9);
		Do("tap LevelComplete nextLevel", "wait 1");
		Assert.True(Shown("MarketSelect"));
		Assert.Equal(9, PlayerPrefs.GetInt("SelectedLevel"));
	}

	[Fact]
	public void LevelFailedShowsTheCoinsAndReplaysTheSameLevel()
	{
		ToLevel(1);
		Do("tap GameManager Play");
		Game.Timer = 0.00005f;
		string failed = Do("wait 1");
		Assert.Contains("SoundManager plays LevelFailed", failed);
		Assert.Contains("Interstitial ad shown", failed);
		Assert.Contains("Banner ad shown at Bottom", failed);
		// A failed level earns nothing, so coins stay 200; replay hides the banner and reloads the
		// same level.
		Assert.Equal("200", TextOf("Coins"));
		Assert.Contains("Banner ad hidden", Do("tap LevelFailed replay", "wait 1"));
		Assert.Equal("2", TextOf("LevelNumber"));
		Do("tap GameManager Play");
		Game.Timer = 0.00005f;
		Do("wait 1", "tap LevelFailed mainmenu", "wait 1");
		Assert.True(Shown("MainMenu"));
	}
}

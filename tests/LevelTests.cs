/*
 * Drives the level scene through Play's scripted taps, drags and waits, and checks the
 * GameManager's Calculator, PlayerPrefs and which named objects can be found. Each test reaches a
 * level with ToLevel, which leaves 10 bags, then presses Play. Selling an item means typing its
 * price, checking it and dragging it into the bag; serving a customer means typing the total,
 * pressing sub and dragging their notes. Timer and timee are set directly to reach red-bar, failed
 * or finished states without waiting them out.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void LevelStartsFromTheSelectedLevelsPrefs()
	{
		// Index 3 is the fourth level, so the number shown is one more than the index, and its
		// customer count and bar time come from that level's seeded prefs.
		ToLevel(3);
		Assert.Equal("4", TextOf("LevelNumber"));
		Assert.Equal("3", TextOf("CustomerNumber"));
		Assert.Equal(0.0001f, Get<LevelManager>("GameManager").BarTime);
		// Opening and closing the shop must leave the level clock at its full 300 seconds.
		Do("tap GameManager shopBtn", "wait 1", "tap GameManager closeStoreBtn");
		Assert.Equal(300f, Game.timee);
		Do("tap GameManager Play");
		Assert.False(Shown("StartPanel"));
		Assert.True(Game.TImeBool);
		Assert.Contains(Engine.Objects, o => o.name.EndsWith("(Clone)") && o.GetComponent<DragingScript>() != null);
		Assert.Contains(Engine.Objects, o => o.name.EndsWith("(Clone)") && o.tag.StartsWith("character"));
		Do("wait 1");
		// 1 − 61 × 0.0001 = 0.9939, compared to four decimal places, while the play-time counter
		// moves by about the one second waited.
		Assert.Equal(1f - 61 * 0.0001f, Get<Image>("TimerBar").fillAmount, 4);
		Assert.InRange(Game.playrtime, 0.9f, 1.1f);
	}

	[Fact]
	public void PlayNeedsABagForEachCustomer()
	{
		ToLevel(3);
		// This level has three customers, so two bags are one short and Play must keep the start
		// panel up and the clock stopped.
		PlayerPrefs.SetInt("Bags", 2);
		Do("tap GameManager Play");
		Assert.True(Shown("BagWarning"));
		Assert.True(Shown("StartPanel"));
		Assert.False(Game.TImeBool);
	}

	[Fact]
	public void ServingTakesTheRightPriceThenBagsItemsUntilTheWalletOpens()
	{
		ToLevel();
		Do("tap GameManager Play");
		// The newest draggable object is the item on the counter, the same pick SellItem makes.
		string item = Engine.Objects.Last(o => o.GetComponent<DragingScript>() != null).name;
		Do("drag " + item + " Bag");
		// Dropped before a price is checked, the item stays out of the bag.
		Assert.True(Shown(item));
		TypeNumber(Game.itemRs);
		Assert.Equal(Game.itemRs.ToString(), TextOf("Display"));
		// Clearing here keeps the typed digits from running into the price SellItem types next.
		Do("tap GameManager ClearBtn");
		Assert.Equal("", TextOf("Display"));
		float price = Game.itemRs;
		string bagged = SellItem();
		Assert.Equal(price.ToString(), TextOf("Total"));
		Assert.Contains("SoundManager plays ItemInBag", bagged);
		Assert.Contains("Bag plays animation ColllisoonAnimation", bagged);
		Assert.True(Shown("Star(Clone)"));
		// A second after the drop the bag plays bag1 and the star is gone.
		Assert.Contains("Bag plays animation bag1", Do("wait 1"));
		Assert.False(Shown("Star(Clone)"));
		Assert.False(Shown("Wallet"));

		// Four items make up a customer's order, and the wallet appears only after the fourth.
		SellItem();
		SellItem();
		SellItem();
		Assert.True(Shown("Wallet"));
		Assert.True(Game.total_btn.enabled);
		Do("wait 2");
		Assert.Equal(Game.Bal_check.ToString(), TextOf("CustomerCash"));
		Assert.True(Game.Bal_check >= float.Parse(TextOf("Total")));
	}

	[Fact]
	public void WrongPriceIsRefusedAndClearedByTheNextDigit()
	{
		ToLevel();
		Do("tap GameManager Play");
		// One above the price is wrong: checking shows "wrongnumber" and leaves check false, and
		// the next digit replaces that message instead of appending to it.
		TypeNumber(Game.itemRs + 1);
		Do("tap GameManager checking");
		Assert.Equal("wrongnumber", TextOf("Display"));
		Assert.False(Game.check);
		Do("tap GameManager numButton 5");
		Assert.Equal("5", TextOf("Display"));
	}

	[Fact]
	public void PayingTheNotesWithTheTotalTypedServesTheCustomer()
	{
		ToLevel();
		Do("tap GameManager Play");
		SellAll();
		TypeTotalAndSub();
		Assert.Equal("Bal:0", TextOf("Display"));
		Assert.True(Shown("CashContainer"));
		Do("tap GameManager clickcurency 1");
		Assert.True(Shown("Note20Container(Clone)"));
		// Distinct, since several active notes can share one name.
		foreach (string note in Engine.Objects.Where(o => o.GetComponent<curencyDrag>() != null && o.activeInHierarchy).Select(o => o.name).Distinct().ToArray())
			Do("drag " + note + " NotePosition");
		Game.Timer = 0.01f;
		string paid = PayAll();
		Assert.Contains("Slip plays its animation", paid);
		// Serving a customer uses one bag (10 to 9) and clears Bal_check; four seconds later one
		// character is left and one customer is still to come.
		Assert.Equal(9, PlayerPrefs.GetInt("Bags"));
		Assert.Equal(0f, Game.Bal_check);
		Do("wait 4");
		Assert.Equal(2, Game.noOfCustomer);
		Assert.Equal("1", TextOf("CustomersLeft"));
		Assert.Single(Engine.Objects, o => o.name.EndsWith("(Clone)") && o.tag.StartsWith("character"));
	}

	[Fact]
	public void NotesDoNotCountWhileTheBalanceIsNotZero()
	{
		ToLevel();
		Do("tap GameManager Play");
		SellAll();
		float cash = Game.Bal_check;
		// Typing ten over the total gives Bal:10; with a total of 47, 57 is typed.
		TypeNumber(float.Parse(TextOf("Total")) + 10);
		Do("tap GameManager sub");
		Assert.Equal("Bal:10", TextOf("Display"));
		// While the balance is not zero, dragging notes changes neither the customer's cash nor
		// the bags.
		PayAll();
		Assert.Equal(cash, Game.Bal_check);
		Assert.Equal(10, PlayerPrefs.GetInt("Bags"));
		TypeTotalAndSub();
		Assert.Equal("Bal:0", TextOf("Display"));
	}

	[Fact]
	public void LastCustomerEndsTheLevelWithStarsAndPlayTime()
	{
		WinLevel();
		Assert.Equal(3, PlayerPrefs.GetInt("Market1Level1Star"));
		Assert.InRange(PlayerPrefs.GetFloat("PlayerTime"), 1f, 50f);
		Assert.True(Shown("LevelComplete"));
	}

	/// <summary>
	/// 210 seconds left is the least that still earns two stars, and 209.9 earns one.
	/// </summary>
	[Theory]
	[InlineData(250f, 3)]
	[InlineData(210f, 2)]
	[InlineData(209.9f, 1)]
	public void StarsFollowTheTimeLeft(float timeLeft, int stars)
	{
		EndLevel(1, timeLeft);
		Assert.Equal(stars, PlayerPrefs.GetInt("Market1Level2Star"));
		Assert.Equal(stars, new[] { "Star1", "Star2", "Star3" }.Count(Shown));
	}

	[Fact]
	public void CustomerTimerTurnsRedWithASadFaceRefillsWithCandyAndFailsWhenEmpty()
	{
		ToLevel();
		Do("tap GameManager Play");
		GameObject customer = Engine.Objects.Last(o => o.tag.StartsWith("character"));
		// Just above 0.3, so a 0.02-second wait takes the timer below that and turns the bar red.
		Game.Timer = 0.30005f;
		Do("wait 0.02");
		Assert.Equal(Color.red, Get<Image>("TimerBar").color);
		// The sprite name ends with the tag's part after its nine-letter "character" prefix.
		Assert.Equal("SadCustomer" + customer.tag.Substring(9), customer.GetComponent<Image>().sprite.name);
		// A candy whitens the bar and uses one of the five seeded candies; with none left the tap
		// does nothing and the timer keeps draining.
		Do("tap GameManager CandyFull");
		Assert.Equal(4, PlayerPrefs.GetInt("Candy"));
		Assert.Equal(Color.white, Get<Image>("TimerBar").color);
		PlayerPrefs.SetInt("Candy", 0);
		Game.Timer = 0.5f;
		Do("tap GameManager CandyFull");
		Assert.Equal(0, PlayerPrefs.GetInt("Candy"));
		Assert.True(Game.Timer < 0.5f);
		Game.Timer = 0.00005f;
		Do("wait 0.02");
		Assert.True(Shown("LevelFailed"));
	}

	[Fact]
	public void RobotServesTheCustomerForARobotAndABag()
	{
		ToLevel();
		Do("tap GameManager Play");
		Game.Timer = 0.01f;
		// Two taps spend only one robot, 5 to 4; about six seconds later the robot has served the
		// customer with a bag.
		Assert.Contains("Robot plays animation RobertIn", Do("tap GameManager onRobortClick", "tap GameManager onRobortClick"));
		Assert.Equal(4, PlayerPrefs.GetInt("Robots"));
		Do("wait 6.1");
		Assert.Equal(9, PlayerPrefs.GetInt("Bags"));
		Assert.Equal(2, Game.noOfCustomer);
		Assert.Equal("1", TextOf("CustomersLeft"));
	}

	[Fact]
	public void NoRobotsMeansNoRobot()
	{
		ToLevel();
		Do("tap GameManager Play");
		PlayerPrefs.SetInt("Robots", 0);
		Assert.DoesNotContain("RobertIn", Do("tap GameManager onRobortClick", "wait 7"));
		Assert.Equal(10, PlayerPrefs.GetInt("Bags"));
		Assert.Equal(1, Game.noOfCustomer);
	}

	[Fact]
	public void ShopSellsBagsRobotsAndCandyForFiveCoinsEach()
	{
		ToLevel();
		Do("tap GameManager shopBtn");
		Assert.True(Shown("StorePanel"));
		Assert.False(Shown("StartPanel"));
		// Each buy takes 5 of the 200 seeded coins and adds one of its kind: 200 − 15 = 185, and
		// the labels show the same numbers.
		Do("tap GameManager buyBags", "tap GameManager buyRobots", "tap GameManager buyCandy");
		Assert.Equal(new[] { 185, 11, 6, 6 }, new[] { "Coins", "Bags", "Robots", "Candy" }.Select(PlayerPrefs.GetInt));
		Assert.Equal(new[] { "185", "11", "6", "6" }, new[] { "Coins", "Bags", "Robots", "Candy" }.Select(TextOf));
		Do("tap GameManager closeStoreBtn");
		Assert.True(Shown("StartPanel"));
	}

	[Fact]
	public void ShopSellsNothingForFewerThanFiveCoins()
	{
		ToLevel();
		PlayerPrefs.SetInt("Coins", 4);
		Do("tap GameManager buyBags", "tap GameManager buyRobots", "tap GameManager buyCandy");
		Assert.Equal(new[] { 4, 10, 5, 5 }, new[] { "Coins", "Bags", "Robots", "Candy" }.Select(PlayerPrefs.GetInt));
	}

	[Fact]
	public void PauseStopsTheClockUntilResumeAndReplayOrMainMenuLeave()
	{
		ToLevel();
		Do("tap GameManager Play");
		Assert.Contains("Interstitial ad shown", Do("key Escape"));
		Assert.True(Shown("PausePanel"));
		float time = Game.timee, timer = Game.Timer;
		// While paused, neither the level clock nor the customer timer moves.
		Do("wait 1");
		Assert.Equal(time, Game.timee);
		Assert.Equal(timer, Game.Timer);
		Do("tap GameManager resumeBtn", "wait 1");
		Assert.False(Shown("PausePanel"));
		Assert.True(Game.timee < time);

		// Leaving the pause by replay or main menu must put timeScale back to 1.
		Do("tap GameManager pauseBtn", "tap GameManager Replay", "wait 0.1");
		Assert.True(Shown("StartPanel"));
		Assert.Equal(1f, Time.timeScale);
		Do("tap GameManager pauseBtn", "tap GameManager mainmenu", "wait 1");
		Assert.True(Shown("MainMenu"));
	}

	[Fact]
	public void TutorialHintsAdvanceOnlyFromTheStepBefore()
	{
		ToLevel();
		Do("tap GameManager Play");
		Assert.True(Shown("TutorialHint1"));
		// Other buttons leave the tutorial at step 1; only selling the first item brings hint 2.
		Do("tap GameManager sub", "tap GameManager ClearBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
		SellItem();
		Assert.True(Shown("TutorialHint2"));
		Assert.False(Shown("TutorialHint1"));
		SellItem();
		SellItem();
		SellItem();
		Do("wait 2");
		Assert.Equal(3, PlayerPrefs.GetInt("Tutorial"));
		Assert.True(Shown("TutorialHint3"));
		TypeTotalAndSub();
		Assert.True(Shown("TutorialHint4") && Shown("TutorialHint5"));
		PayAll();
		Do("wait 4");
		Assert.Equal(5, PlayerPrefs.GetInt("Tutorial"));
		Assert.True(Shown("TutorialHint6"));
		Do("tap GameManager tutoralPanelClick");
		Assert.False(Shown("TutorialPanel"));
	}
}

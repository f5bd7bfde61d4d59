using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example from a fresh world and an empty prefs file, and reads what it printed.
public abstract class Play : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
	protected bool quit;

	protected Play()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefsFile);
		Console.SetOut(output);
		UnityEngine.Random.InitState(1);
		Program.Start();
		Engine.OnQuit = () => quit = true;
	}

	public void Dispose()
	{
		File.Delete(prefsFile);
	}

	// Plays the lines and returns what they printed.
	protected string Do(params string[] lines)
	{
		int start = output.ToString().Length;
		foreach (string line in lines)
			Program.Execute(line);
		return output.ToString().Substring(start);
	}

	protected static T Get<T>(string name)
	{
		GameObject found = GameObject.Find(name);
		return found == null ? default(T) : found.GetComponent<T>();
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string TextOf(string name)
	{
		return Get<Text>(name).text;
	}

	protected static Calculator Game
	{
		get { return Get<Calculator>("GameManager"); }
	}

	// From the main menu to level (index) of the market, with bags for its customers.
	protected void ToLevel(int level = 0, int market = 1)
	{
		PlayerPrefs.SetInt("Bags", 10);
		PlayerPrefs.SetInt("Market" + market + "Level" + (level + 1), 0);
		Do("tap MainMenu playBtn", "wait 1");
		for (int next = 1; next < market; next++)
			Do("tap MarketSelect NextBtnPlus");
		Do("tap MarketSelect selectMarketBtnPressed", "tap LevelPanel lvlSlectedBtn " + level, "wait 1");
	}

	protected void TypeNumber(float number)
	{
		foreach (char digit in number.ToString())
			Do("tap GameManager numButton " + digit);
	}

	// Types the price of the item on the counter, checks it and drags the item into the bag.
	protected string SellItem()
	{
		TypeNumber(Game.itemRs);
		return Do("tap GameManager checking", "drag " + Engine.Objects.Last(o => o.GetComponent<DragingScript>() != null).name + " Bag");
	}

	// Sells the customer's four items and waits until the customer's cash is shown.
	protected void SellAll()
	{
		for (int i = 0; i < 4; i++)
			SellItem();
		Do("wait 2");
	}

	// Types the total, so that the balance is 0, and presses sub.
	protected string TypeTotalAndSub()
	{
		TypeNumber(float.Parse(TextOf("Total")));
		return Do("tap GameManager sub");
	}

	// Serves every customer of the level, paying with the total typed, until level complete shows.
	protected void WinLevel(int level = 0)
	{
		ToLevel(level);
		Do("tap GameManager Play");
		for (int customer = PlayerPrefs.GetInt("Level" + (level + 1) + "Customer"); customer > 0; customer--)
		{
			SellAll();
			TypeTotalAndSub();
			PayAll();
			Do("wait 4");
		}
		Do("wait 1");
	}

	// Starts the level and ends it as its last customer leaves, with this much level time left.
	protected void EndLevel(int level, float timeLeft = 300f, int market = 1)
	{
		ToLevel(level, market);
		Do("tap GameManager Play");
		Game.noOfCustomer = PlayerPrefs.GetInt("Level" + (level + 1) + "Customer");
		Game.timee = timeLeft;
		Do("tap GameManager mainfunction", "wait 1");
	}

	// Drags the customer's notes onto their places until the customer has paid.
	protected string PayAll()
	{
		string printed = "";
		foreach (GameObject note in Engine.Objects.Where(o => o.GetComponent<curencyDrag>() != null && o.activeInHierarchy).ToArray())
		{
			int slot = Array.IndexOf(Game.currency.Select(c => c.tag).ToArray(), note.tag);
			printed += Do("tap GameManager clickcurency " + slot, "drag " + note.name + " " + note.tag + "Container(Clone)");
		}
		return printed;
	}
}

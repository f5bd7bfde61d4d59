// The scenes that the Unity project's scene files hold, made as objects: 0 main menu, 1 market select
// with its level panel, 2 the shop level, 3 level complete, 4 level failed. Every field that the
// scripts read is set; sprites and clips are blank placeholders with a name.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Program sets this method as Engine.SceneBuilder, and it takes a scene index. The shared
	/// canvas and managers are built first, then the objects of that one scene.
	/// </summary>
	public static void Build(int scene)
	{
		GameObject canvas = Managers();
		// An index outside 0 to 4 yields only the canvas and managers. Scene 4 holds just its
		// manager and coin text, so it is built inline.
		if (scene == 0)
			MainMenu(canvas);
		else if (scene == 1)
			MarketSelect(canvas);
		else if (scene == 2)
			Shop(canvas);
		else if (scene == 3)
			LevelComplete(canvas);
		else if (scene == 4)
			Make<levelfailedManager>("LevelFailed", canvas).cointext = Make<Text>("Coins", canvas);
	}

	// What every scene holds: the canvas and four managers, made first so that they start first.
	static GameObject Managers()
	{
		// FadeManager looks up the CanvasGroup of the canvas it is given and changes its alpha, so
		// a canvas without one would give it null.
		GameObject canvas = Make("Canvas", null);
		canvas.AddComponent<CanvasGroup>();
		// The AudioSource goes on first because PlayClip fetches it from the same object at each
		// play. The object is named SoundManager because PopUpManager finds it by that name.
		SoundManager sound = Make<AudioSource>("SoundManager", null).gameObject.AddComponent<SoundManager>();
		sound.buttonClip = Named<AudioClip>("ButtonClick");
		sound.popupClip = Named<AudioClip>("Popup");
		sound.calculatorBtnClip = Named<AudioClip>("CalculatorKey");
		sound.dragItemClip = Named<AudioClip>("ItemInBag");
		sound.curencyClip = Named<AudioClip>("Cash");
		sound.characterClip = Named<AudioClip>("CustomerLeaves");
		sound.robotClip = Named<AudioClip>("Robot");
		sound.candyFillClip = Named<AudioClip>("CandyFill");
		sound.levelCompleteClip = Named<AudioClip>("LevelComplete");
		sound.levelFailedClip = Named<AudioClip>("LevelFailed");
		Make<FadeManager>("FadeManager", null);
		// Both popups start inactive, and PopUpManager only switches them on and off. The heading
		// and message texts hang under the message panel, so they are hidden with it.
		PopUpManager popUp = Make<PopUpManager>("PopupCanvas", null);
		popUp.popUpPanel = Make("PopUp", popUp.gameObject, false);
		popUp.popUpHeadingText = Make<Text>("PopUpHeading", popUp.popUpPanel);
		popUp.popUpMessageText = Make<Text>("PopUpMessage", popUp.popUpPanel);
		popUp.quitPopUpPanel = Make("QuitPopUp", popUp.gameObject, false);
		CrossPromotion crossPromotion = Make<CrossPromotion>("CrossPromotion", null);
		// The icon starts hidden until showCPIcon is called.
		crossPromotion.cpIcon = Make("CrossPromotionIcon", crossPromotion.gameObject, false);
		return canvas;
	}

	static void MainMenu(GameObject canvas)
	{
		// Only scene 0 makes these objects. AdsInappManager keeps its object across loads, and a
		// copy made on a later visit to the menu destroys itself in Awake, so the first copy and
		// its loaded ads stay.
		Make<GlobalGameObject>("GlobalGameObject", null);
		Make<AudioSource>("MusicManager", null).gameObject.AddComponent<MusicManager>().songs = new[] { Named<AudioClip>("BackgroundMusic"), Named<AudioClip>("StopWatch") };
		AdsInappManager ads = Make<AdsInappManager>("AdsInAppManager", null);
		// The ad units must not be empty: Clients.Load fails every load with a null or empty unit,
		// so the interstitial and the video would never be loaded.
		ads.interstitialAdUnitId = "interstitial";
		ads.bannerAdUnitId = "banner";
		ads.rewardedVideoAdUnitId = "rewarded-video";
		ads.rateUsUrl = "https://example.com/rate-us";
		ads.moreAppsUrl = "https://example.com/more-games";
		ads.privacyPolicyUrl = "https://example.com/privacy-policy";
		mainmenuManager menu = Make<mainmenuManager>("MainMenu", canvas);
		menu.Logo = Make<Animation>("Logo", canvas).gameObject;
		menu.StorePanel = Make("StorePanel", canvas, false);
	}

	static void MarketSelect(GameObject canvas)
	{
		SelectMarketManager select = Make<SelectMarketManager>("MarketSelect", canvas);
		// Five market panels, Market1 to Market5, with only Market1 active. The array is
		// zero-based, so market[1] is Market2.
		select.market = Enumerable.Range(1, 5).Select(i => Make("Market" + i, canvas, i == 1)).ToArray();
		// Each lock is a child of its market, from panelLock1 under Market2 to panelLock4 under
		// Market5. A lock therefore counts as active only while its market is, and Market1 has no
		// lock.
		select.panelLock1 = Make("Market2Lock", select.market[1]);
		select.panelLock2 = Make("Market3Lock", select.market[2]);
		select.panelLock3 = Make("Market4Lock", select.market[3]);
		select.panelLock4 = Make("Market5Lock", select.market[4]);
		select.previousBtn = Make("PreviousBtn", canvas);
		select.NextBtn = Make("NextBtn", canvas);
		select.GreenBarLevel = Make<Image>("GreenBarLevel", canvas);
		select.RedBarStar = Make<Image>("RedBarStar", canvas);
		// The level panel starts hidden and carries its own Animation and levelslectManager, whose
		// LevelButton and Locked fields are filled below.
		select.levelPanel = Make("LevelPanel", canvas, false);
		select.levelPanel.AddComponent<Animation>();
		levelslectManager levels = select.levelPanel.AddComponent<levelslectManager>();
		levels.LevelButton = Make("LevelButtons", select.levelPanel);
		// Ten buttons go under LevelButtons. Level3, for example, gets the number text 3 and three
		// hidden stars, Level3Star1 to Level3Star3, in that child order.
		for (int i = 1; i <= 10; i++)
		{
			GameObject button = Make("Level" + i, levels.LevelButton);
			Make<Text>("Level" + i + "Number", button).text = i.ToString();
			for (int star = 1; star <= 3; star++)
				Make("Level" + i + "Star" + star, button, false);
		}
		// The locks sit on the panel, not under their buttons, and start active; Locked[0] is
		// Level1Lock.
		levels.Locked = Enumerable.Range(1, 10).Select(i => Make("Level" + i + "Lock", select.levelPanel)).ToArray();
	}

	static void Shop(GameObject canvas)
	{
		// Templates live under an inactive Prefabs root. GameObject.Find skips anything not active
		// in hierarchy, so none of them is found by name, while Instantiate can still copy them
		// into the scene.
		GameObject prefabs = Make("Prefabs", null, false);
		Calculator game = Make<Calculator>("GameManager", null);
		// LevelManager shares the GameManager object with Calculator.
		LevelManager level = game.gameObject.AddComponent<LevelManager>();
		level.levelNum = Make<Text>("LevelNumber", canvas);
		level.CustomerNum = Make<Text>("CustomerNumber", canvas);
		game.panel = Make("StartPanel", canvas);
		game.StorePanel = Make("StorePanel", canvas, false);
		game.pausePanel = Make("PausePanel", canvas, false);
		game.CoinShow = Make<Text>("Coins", canvas);
		game.BagShow = Make<Text>("Bags", canvas);
		game.RobotShow = Make<Text>("Robots", canvas);
		game.CandyShow = Make<Text>("Candy", canvas);
		game.customrNumtxt = Make<Text>("CustomersLeft", canvas);
		game.Bagtxt = Make<Text>("BagWarning", canvas, false);
		game.Bagtxt.gameObject.AddComponent<Animation>();
		game.Bagtxt.text = "Buy bags: one for each customer";
		game.num1 = Make<Text>("Total", canvas);
		game.num2 = Make<Text>("Display", canvas);
		game.machine_txt = Make<Text>("Machine", canvas);
		game.total_btn = Make<Button>("TotalBtn", canvas);
		game.cust_rupee = Make<Text>("CustomerCash", canvas);
		game.TimerBar2 = Make<Image>("CustomerTimer", canvas);
		// TimerBar is a child of CustomerTimer, so hiding the customer timer hides both bars.
		game.TimerBar = Make<Image>("TimerBar", game.TimerBar2.gameObject);
		// Each place gets its own x: 1 to 5 here and 10 to 13 for the note slots. Program.Drag
		// fires the triggers only when the dragged object ends at exactly the target's position,
		// so no two targets may share one.
		game.pos3 = Place("ItemPosition", canvas, 1f);
		game.pos1 = Place("CustomerPosition", canvas, 2f);
		game.curncy_pos = Place("NotePosition", canvas, 3f);
		game.starPostion = Place("StarPosition", canvas, 4f);
		game.bag_animation = Place("Bag", canvas, 5f);
		game.bag_animation.AddComponent<Animation>();
		// The bag needs a Collider2D for Program.Drag to send it OnTriggerEnter2D, and the item
		// side gets its collider in Item.
		game.bag_animation.AddComponent<Collider2D>();
		game.bag_animation.AddComponent<collidescript>();
		game.wal = Make("Wallet", canvas, false);
		// Both fields hold the same CashContainer object, which starts hidden.
		game.cashContainer = game.cashcntnr_animation = Make<Animation>("CashContainer", canvas, false).gameObject;
		game.sip = Make<Animation>("Slip", canvas).gameObject;
		game.Robot_animation = Make<Animation>("Robot", canvas).gameObject;
		game.tutorailPanel = Make("TutorialPanel", canvas, false);
		game.tutorailimage = Make<Animation>("TutorialImage", game.tutorailPanel).gameObject;
		string[] hints = { "Type the item's price and press check", "Drag the item into the bag", "The customer pays with these notes",
			"Type the total and press sub", "Drag the notes onto their places", "The robot serves a customer for you" };
		// The six hint texts start hidden under the tutorial panel, and hint[0] to hint[5] become
		// tutorail_txt1 to tutorail_txt6 in order.
		Text[] hint = Enumerable.Range(1, 6).Select(i => Make<Text>("TutorialHint" + i, game.tutorailPanel, false)).ToArray();
		for (int i = 0; i < 6; i++)
			hint[i].text = hints[i];
		game.tutorail_txt1 = hint[0];
		game.tutorail_txt2 = hint[1];
		game.tutorail_txt3 = hint[2];
		game.tutorail_txt4 = hint[3];
		game.tutorail_txt5 = hint[4];
		game.tutorail_txt6 = hint[5];
		game.SadImage = Enumerable.Range(1, 6).Select(i => Named<Sprite>("SadCustomer" + i)).ToArray();
		game.stars = Make("Star", prefabs);
		// Fashion_items and Randomt share one array of four items priced 20, 10, 40 and 50, so a
		// change made through one field shows in the other.
		game.Fashion_items = game.Randomt = new[] { Item("Shirt", 20, prefabs), Item("Cap", 10, prefabs), Item("Jeans", 40, prefabs), Item("Shoes", 50, prefabs) };
		game.rand_character = Enumerable.Range(1, 6).Select(i => Make<Image>("Customer" + i, prefabs).gameObject).ToArray();
		for (int i = 0; i < 6; i++)
		{
			// Each tag is the index plus one: rand_character[0] is Customer1, tagged character1.
			game.rand_character[i].tag = "character" + (i + 1);
			game.rand_character[i].AddComponent<Animation>();
		}
		// The note values drive three parallel arrays. Index 2, for example, gives Note50, tagged
		// Note50 with myValue 50, its container Note50Container, tagged Note50container, and the
		// slot Note50Slot at x 12.
		int[] notes = { 10, 20, 50, 100 };
		game.currency = notes.Select(value => Make<Collider2D>("Note" + value, prefabs).gameObject).ToArray();
		game.curncy_container = notes.Select(value => Make<Collider2D>("Note" + value + "Container", prefabs).gameObject).ToArray();
		game.curncy_container_pos = notes.Select((value, i) => Place("Note" + value + "Slot", canvas, 10f + i)).ToArray();
		for (int i = 0; i < notes.Length; i++)
		{
			game.currency[i].tag = "Note" + notes[i];
			game.currency[i].AddComponent<curencyDrag>().myValue = notes[i];
			game.curncy_container[i].tag = "Note" + notes[i] + "container";
		}
	}

	static void LevelComplete(GameObject canvas)
	{
		levelCompleteManager complete = Make<levelCompleteManager>("LevelComplete", canvas);
		// The three stars start hidden.
		complete.star1 = Make<Image>("Star1", canvas, false);
		complete.star2 = Make<Image>("Star2", canvas, false);
		complete.star3 = Make<Image>("Star3", canvas, false);
		complete.PlayerTimeText = Make<Text>("PlayTime", canvas);
		complete.ctext = Make<Text>("Customers", canvas);
		complete.earnCoin = Make<Text>("EarnedCoins", canvas);
		complete.totalCoin = Make<Text>("Coins", canvas);
	}

	// An item for sale with its price tag: it plays its animation when it comes and is dragged to the bag.
	static GameObject Item(string name, float price, GameObject prefabs)
	{
		// The Collider2D lets Program.Drag deliver the trigger between the item and the bag.
		GameObject item = Make<Collider2D>(name, prefabs).gameObject;
		// The price shows as the item's text, for example 20 for the shirt, and DragingScript gets
		// the same number in im1.
		item.AddComponent<Text>().text = price.ToString();
		item.AddComponent<Animation>();
		item.AddComponent<DragingScript>().im1 = price;
		return item;
	}

	static GameObject Make(string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		// The object is attached before SetActive. A child of an inactive parent stays out of
		// GameObject.Find even when its own flag is true.
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static T Make<T>(string name, GameObject parent, bool active = true) where T : Component, new()
	{
		// The component is added after the active flag is set, so it joins an object that is
		// already shown or hidden.
		return Make(name, parent, active).AddComponent<T>();
	}

	// An object at a place of its own, for what is dragged onto it or comes there.
	static GameObject Place(string name, GameObject parent, float x)
	{
		GameObject go = Make(name, parent);
		// Only x is set; y and z stay 0.
		go.transform.position = new Vector3(x, 0f, 0f);
		return go;
	}

	static T Named<T>(string name) where T : Object, new()
	{
		// These objects carry nothing but their name, which AudioSource.Play prints for a clip.
		return new T { name = name };
	}
}

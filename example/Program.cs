// The start: plays the engine's part. It builds the scenes (Scenes.cs), loads scene 0 and then plays
// the lines typed on standard input: tap, drag, key, wait and show.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Execute(line);
	}

	// A new world, with scene 0 loaded.
	public static void Start()
	{
		Engine.Reset();
		Engine.SceneBuilder = Scenes.Build;
		SceneManager.LoadScene(0);
		Engine.Frame();
		Engine.Frame();
	}

	public static void Execute(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (word.Length == 0)
				return;
			else if (word[0] == "tap")
				Find(word[1]).SendMessage(word[2], word.Length > 3 ? int.Parse(word[3]) : (object)null);
			else if (word[0] == "drag")
				Drag(Find(word[1]), Find(word[2]));
			else if (word[0] == "key")
				Engine.PressKey(Enum.Parse<KeyCode>(word[1]));
			else if (word[0] == "wait")
				Wait(float.Parse(word[1], CultureInfo.InvariantCulture));
			else if (word[0] == "show")
				Show();
			else
				Console.WriteLine("Commands: tap OBJECT METHOD [INT], drag OBJECT TARGET, key Escape, wait SECONDS, show");
			if (word[0] == "tap" || word[0] == "drag" || word[0] == "key")
				Engine.Frame();
		}
		catch (Exception e)
		{
			Console.WriteLine("Cannot " + line + ": " + e.Message);
		}
	}

	static GameObject Find(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null)
			throw new ArgumentException("no active object " + name);
		return found;
	}

	// The pointer goes from the object to the target; if the object then stands on the target and both
	// take part in triggers, each is told of the other's collider.
	static void Drag(GameObject item, GameObject target)
	{
		PointerEventData pointer = new PointerEventData { position = target.transform.position };
		foreach (IBeginDragHandler handler in item.GetComponents<IBeginDragHandler>())
			handler.OnBeginDrag(pointer);
		foreach (IDragHandler handler in item.GetComponents<IDragHandler>())
			handler.OnDrag(pointer);
		foreach (IEndDragHandler handler in item.GetComponents<IEndDragHandler>())
			handler.OnEndDrag(pointer);
		Collider2D itemCollider = item.GetComponent<Collider2D>(), targetCollider = target.GetComponent<Collider2D>();
		if (item.transform.position.Equals(target.transform.position) && itemCollider != null && targetCollider != null)
		{
			item.SendMessage("OnTriggerEnter2D", targetCollider, SendMessageOptions.DontRequireReceiver);
			target.SendMessage("OnTriggerEnter2D", itemCollider, SendMessageOptions.DontRequireReceiver);
		}
	}

	static void Wait(float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds * 60f); frame++)
			Engine.Frame();
	}

	static void Show()
	{
		foreach (GameObject go in Engine.Objects)
		{
			if (!go.activeInHierarchy)
				continue;
			Text text = go.GetComponent<Text>();
			Image image = go.GetComponent<Image>();
			Console.WriteLine(go.name + (text != null ? ": " + text.text : image != null ? " fill " + image.fillAmount.ToString("0.###", CultureInfo.InvariantCulture) : ""));
		}
	}
}

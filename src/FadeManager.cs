using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Fades a screen's canvas in when it opens, or out before the next scene loads.
/// </summary>
public class FadeManager : MonoBehaviour
{
	public float fadeTime = 0.5f;

	public void FadeTransition(GameObject canvas)
	{
		StartCoroutine(Fade(canvas.GetComponent<CanvasGroup>(), 0f, 1f, -1));
	}

	public void FadeTransition(GameObject canvas, int scene)
	{
		StartCoroutine(Fade(canvas.GetComponent<CanvasGroup>(), 1f, 0f, scene));
	}

	// A scene below 0 means none is loaded after the fade.
	IEnumerator Fade(CanvasGroup group, float from, float to, int scene)
	{
		for (float t = 0f; t < fadeTime; t += Time.deltaTime)
		{
			group.alpha = from + (to - from) * t / fadeTime;
			yield return null;
		}
		group.alpha = to;
		if (scene >= 0)
		{
			SceneManager.LoadScene(scene);
		}
	}
}

using UnityEngine;

/// <summary>
/// Shows and hides the cross-promotion icon.
/// </summary>
public class CrossPromotion : MonoBehaviour
{
	public GameObject cpIcon;

	public void showCPIcon()
	{
		cpIcon.SetActive(true);
	}

	public void hideCPIcon()
	{
		cpIcon.SetActive(false);
	}
}

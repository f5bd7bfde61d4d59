/*
 * Plays the game's sound effects through one AudioSource on this object. Each public method hands
 * its own clip to PlayClip, which sets that clip on the source and plays it, so the source holds
 * only the latest effect. Other scripts reach it by finding the object named SoundManager, as
 * PopUpManager does.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sound effects, each its own clip, on this object's AudioSource.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public AudioClip buttonClip, popupClip, calculatorBtnClip, dragItemClip, curencyClip;
	public AudioClip characterClip, robotClip, candyFillClip, levelCompleteClip, levelFailedClip;

	public void ButtonSoundClip()
	{
		PlayClip(buttonClip);
	}

	public void PopupClip()
	{
		PlayClip(popupClip);
	}

	public void CalculatorBtnClip()
	{
		PlayClip(calculatorBtnClip);
	}

	public void DragItemClip()
	{
		PlayClip(dragItemClip);
	}

	public void CurencyClip()
	{
		PlayClip(curencyClip);
	}

	public void CharacterClip()
	{
		PlayClip(characterClip);
	}

	public void RobotClip()
	{
		PlayClip(robotClip);
	}

	public void CandyFillClip()
	{
		PlayClip(candyFillClip);
	}

	public void LevelCompleteClip()
	{
		PlayClip(levelCompleteClip);
	}

	public void LevelFailedClip()
	{
		PlayClip(levelFailedClip);
	}

	void PlayClip(AudioClip clip)
	{
		GetComponent<AudioSource>().clip = clip;
		GetComponent<AudioSource>().Play();
	}
}

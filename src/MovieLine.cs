/*
 * Shows or hides the letterbox lines, black and white screens and two hero objects, and plays
 * named clips on three legacy Animation components. Each Play and Show method first activates the
 * object the clip animates, so the clip runs on a visible object. Reset hides the lines and both
 * screens but leaves the heroes as they are.
 */
using UnityEngine;

public class MovieLine : MonoBehaviour 
{
	public Animation lineAnimComp = null;
	public Animation blackAnimComp = null;
	public Animation whiteAnimComp = null;
	
	public GameObject upLine = null;
	public GameObject downLine = null;
	public GameObject black = null;
	public GameObject white = null;
	public GameObject objAnimHero1 = null;
	public GameObject objAnimHero2 = null;
	public UIEventListener eventSkip = null;
	
	public void Reset()
	{
		upLine.SetActive(false);
		downLine.SetActive(false);
		black.SetActive(false);
		white.SetActive(false);
	}
	
	public void PlayBlack(bool isIntro)
	{
		black.SetActive(true);
		// The intro and outro are two clips on the same component; for example, PlayBlack(false)
		// plays "OutroBlack".
		blackAnimComp.Play(isIntro ? "IntroBlack" : "OutroBlack");
	}
	
	public void PlayBlackSlowly()
	{
		black.SetActive(true);
		blackAnimComp.Play("OutroBlackSlowly");
	}
	

	public void PlayWhite(bool isIntro)
	{
		white.SetActive(true);
		whiteAnimComp.Play(isIntro ? "IntroWhite" : "OutroWhite");		
	}

	public void PlayLine(bool isIntro)
	{
		upLine.SetActive(true);
		downLine.SetActive(true);
		lineAnimComp.Play(isIntro ? "IntroLine" : "OutroLine");
	}

	public void ShowBlack(bool isShow)
	{
		if (isShow)
		{
			black.SetActive(true);
			blackAnimComp.Play("ShowBlack");
		}
		else
		{
			// Hiding only deactivates the object and plays no outro clip.
			black.SetActive(false);
		}
	}

	public void ShowWhite(bool isShow)
	{
		if (isShow)
		{
			white.SetActive(true);
			whiteAnimComp.Play("ShowWhite");
		}
		else
		{
			white.SetActive(false);
		}
	}
	
	public void ShowLine(bool isShow)
	{
		upLine.SetActive(isShow);
		downLine.SetActive(isShow);
		if (isShow)
		{
			lineAnimComp.Play("ShowLine");
		}
	}

	public void ShowHero1(bool isShow)
	{
		objAnimHero1.SetActive(isShow);
	}

	public void ShowHero2(bool isShow)
	{
		objAnimHero2.SetActive(isShow);
	}
}

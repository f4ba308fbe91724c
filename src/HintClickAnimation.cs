/*
 * Shows a hint sprite and plays the legacy "ClickHint" animation on request. Each enable rewinds
 * the clip and hides the sprite, and a request made while something is already playing is ignored.
 */
using UnityEngine;

public class HintClickAnimation : MonoBehaviour
{	
	public GameObject sprHint = null;
	
	private static string CLICKANIM = "ClickHint";
	
	void OnEnable()
	{
		animation[CLICKANIM].time = 0f;
		animation[CLICKANIM].enabled = false;
		sprHint.SetActive(false);
	}
	
	public void PlayAnim()
	{
		if (animation != null && !animation.isPlaying)
		{
			sprHint.SetActive(true);
			animation[CLICKANIM].time = 0f;
			animation[CLICKANIM].enabled = true;
			animation.Play();
		}
	}
}

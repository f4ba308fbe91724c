/*
 * Plays the configured voiceover list once on Start through the Voiceover singleton; a null or
 * empty list does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

//------------------------------------------------------
// Desc:   新手引导流程的配音
//------------------------------------------------------

public class GuideVoiceover : MonoBehaviour 
{

	public 	List<VoiceoverContext> contextList = new List<VoiceoverContext>();

	// Use this for initialization
	void Start () {
	
		if (contextList != null && contextList.Count > 0) 
		{
			Voiceover.Instance.PlayVoiceover(contextList);
		}

	}

}

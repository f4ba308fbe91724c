/*
 * Holds a clip, world position, delay and end flag for one sound.
 */
using UnityEngine;

public class DelayAudio 
{
	public bool isEnd = false;
	public float delayTime = 0;
	public AudioClip clip;
	public Vector3 position;
}

/*
 * Plays a cloud transition from one persistent singleton, running the single "MoveIn" clip forward
 * to cover the screen or backward to uncover it. Callers start it with StartMoveAnim, poll
 * IsMoveAnimFinished with the same direction flag, then call StopMoveAnim to hide the clouds.
 */
using UnityEngine;

public class ssLoading : MonoBehaviour
{
	public Animation animationComponent;
	public GameObject objClouds;
	private AnimationState MoveInAnimState;
	
	
	// Singleton instance.
	private static ssLoading SingletonInstance = null;
	public static ssLoading Instance
	{
		get
		{
			return SingletonInstance;
		}
	}
	
	/// <summary>
	/// A second instance destroys its own object, so the first one survives scene loads and stays
	/// the one Instance returns.
	/// </summary>
	void Awake()
	{
		// Assign this as singleton
		if( SingletonInstance )
		{
			// Singleton already assigned!
			Destroy( gameObject );
			return;
		}
		DontDestroyOnLoad( gameObject );
		SingletonInstance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		MoveInAnimState = animationComponent["MoveIn"];
	}
	
	public void StartMoveAnim( bool moveIn )
	{
		objClouds.SetActive( true );
		if ( moveIn )
		{
			MoveInAnimState.speed = 1f;
			animationComponent.Stop();
			animationComponent.Play("MoveIn");
			MoveInAnimState.time = 0f;
		}
		else
		{
			// Reverse playback sets speed to -1 and time to the clip length after Play, so the
			// clip runs from its end back to 0.
			MoveInAnimState.speed = -1f;
			animationComponent.Stop();
			animationComponent.Play("MoveIn");
			MoveInAnimState.time = MoveInAnimState.length;
		}
	}

	public void StopMoveAnim()
	{
		animationComponent.Stop();
		objClouds.SetActive( false );
	}
	
	public bool IsMoveAnimFinished( bool moveIn )
	{
		float fNormalizedTime = 0f;
		if ( moveIn )
		{
			fNormalizedTime = MoveInAnimState.normalizedTime;
			if ( fNormalizedTime >= 1f )
				return true;
		}
		else
		{
			// Backward playback is done once time reaches 0.
			fNormalizedTime = MoveInAnimState.time;
			if ( fNormalizedTime <= 0f )
				return true;
		}
		return false;
	}
	
	public bool IsMoveAnimPlaying()
	{
		return animationComponent.IsPlaying("MoveIn");
	}
}

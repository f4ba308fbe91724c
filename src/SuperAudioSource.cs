/*
 * Wraps an optional Unity AudioSource so each property and playback call returns a default or does
 * nothing when no source is attached. Pause records in bPlaying whether the source was playing,
 * and Resume plays again only if that record is set.
 */
using UnityEngine;

public class SuperAudioSource 
{
	/// <summary>
	/// Within this class it is set by the constructors and UpdatePlayingStatus; Resume reads the
	/// value left by the last Pause.
	/// </summary>
	public bool bPlaying = false;
	public AudioSource source = null;

	public SuperAudioSource()
	{
		source = null;
		bPlaying = false;
	}

	public SuperAudioSource(AudioSource _source)
	{
		source = _source;
		bPlaying = false;
	}

	void UpdatePlayingStatus()
	{
		if( source != null && source.isPlaying) 
		{
			bPlaying = true;
		}else
		{
			bPlaying = false;
		}	
	}

	public bool isPlaying 
	{
		get {
			if(source != null)
				return source.isPlaying;
			else return false;
		}
	}
	
	public AudioClip clip
	{
		get{
			if(source != null)
				return source.clip;
			else return null;
		}
		set{
			if(source != null)
				source.clip = value;
		}
	}

	public float pitch
	{
		get{
			if(source != null)
				return source.pitch;
			else return 0;
		}
		set{
			if(source != null)
				source.pitch = value;
		}
	}

	public bool loop
	{
		get{
			if(source != null)
				return source.loop;
			else return false;
		}
		set{
			if(source != null)
				source.loop = value;
		}
	}

	public float volume
	{
		get{
			if(source != null)
				return source.volume;
			else return 0;
		}
		set{
			if(source != null)
				source.volume = value;
		}
	}


	public void Pause()
	{
		UpdatePlayingStatus();
		if( source != null && bPlaying)
		{
			source.Pause();
		}
	}

	/// <summary>
	/// Without a prior Pause, bPlaying stays false and Resume does nothing; a source already
	/// stopped when paused is not restarted.
	/// </summary>
	public void Resume()
	{
		if( source != null && bPlaying)
		{
			source.Play();
		}
	}

	public void Play()
	{
		if(source != null)
			source.Play();
	}

	/// <summary>
	/// With no source this reports muted, unlike the other getters' false or zero defaults.
	/// </summary>
	public bool mute
	{
		get {
			if(source != null)
				return source.mute;
			else return true;
		}
		set
		{
			if(source != null)
				source.mute = value;
		}
	}
}

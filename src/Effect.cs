/*
 * Pooled effect that returns itself to its ssObjectPool after Duration seconds, scaled by the
 * playback speed, unless it is infinite. OnAlloc registers it with the frame loop and restores the
 * local pose captured in Awake; Reset restores the timer and speed and unregisters it.
 */
using UnityEngine;

public class Effect : SyncController {
	public float Duration = 1f;
	public bool isInfinite = false;
	
	private float restDuration;
	[HideInInspector]
	public ParticleSystem[] particleSystems;
	private Vector3 localPos;
	private Quaternion localRot;
	private float playbackSpeed = 1f;

	void Awake()
	{		
		restDuration = Duration;
		particleSystems = transform.GetComponentsInChildren<ParticleSystem> (true);
		localPos = transform.localPosition;
		localRot = transform.localRotation;
	}

	public void Reset(GameObject prefab)
	{
		restDuration = Duration;
		playbackSpeed = 1f;
		FrameUtil.unregisterSyncController(this);
	}

	public void OnAlloc(GameObject prefab)
	{
		FrameUtil.registerSyncController(this);
		transform.localPosition = localPos;
		transform.localRotation = localRot;
	}

	public void Release()
	{
		GetComponent<ssObjectPool>().Recycle(-1);
	}

	public override void SyncUpdate()
	{
		if(isInfinite) return;
		float deltaTime = GameUtil.getDeltaTime();
		
		restDuration -= deltaTime * playbackSpeed;	//设置动画速度后，扣除时间加速冷却时间
		if(restDuration < 0)
		{
			ssObjectPool op = GetComponent<ssObjectPool>();
			if(op)
				op.Recycle(-1);
			return;
		}
	}

	/// <summary>
	/// The speed applies to every child particle system, including inactive ones collected in
	/// Awake, and to the countdown.
	/// </summary>
	public void SetPlaybackSpeed(float speed)
	{
		playbackSpeed = speed;
		foreach (ParticleSystem particleSys in particleSystems) {
			particleSys.playbackSpeed = speed;
		}
	}
}

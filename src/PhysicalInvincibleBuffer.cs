/*
 * Turns Health.isPhysicalImmune on at start and off at stop. InvincibleBuffer writes this same
 * flag.
 */
using UnityEngine;

public class PhysicalInvincibleBuffer : BufferItem
{
	public PhysicalInvincibleBuffer()
	{
	}

	public override EBufferType Type
	{
		get { return EBufferType.EBT_PHYSICAL_INVINCIBLE; }
	}

	public override void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
	{
		base.PlayEffects(target, eventPos, bufferLife);
		Health health = this.Target.GetComponent<Health>();
		if(health != null)
		{
			health.isPhysicalImmune = true;
		}
	}

	public override void StopEffects()
	{
		base.StopEffects();
		// A target without Health is skipped in both start and stop.
		Health health = this.Target.GetComponent<Health>();
		if(health != null)
		{
			health.isPhysicalImmune = false;
		}
	}
}

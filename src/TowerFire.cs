/*
 * Tower shot pooled through ssEffectPool and driven by the sync loop between OnAlloc and Reset.
 * Each tick it flies at 20 units per second toward the target's position raised by half its
 * capsule height. Within 0.2 units it recycles itself and, if the target is alive and active,
 * hurts it with phyValue and magValue. A missing or destroyed target recycles the shot at once.
 */
using UnityEngine;
using PigeonCoopToolkit.Effects.Trails;

public class TowerFire : SyncController {
	public float phyValue;
	public float magValue;
	public GameObject targetObj;
	public GameObject releaser;
	public SmokeTrail[] trails;

	// Use this for initialization
	void Start () {
		trails = transform.GetComponentsInChildren<SmokeTrail>();
	}

	public void Reset(GameObject prefab) {
		FrameUtil.unregisterSyncController(this);
	}

	public void OnAlloc(GameObject prefab) {
		FrameUtil.registerSyncController(this);
	}
	
	// Update is called once per frame
	public override void SyncUpdate () {
        float dt = GameUtil.getDeltaTime();
		if(targetObj){
			Vector3 pos = transform.localPosition;
            CapsuleCollider cc = targetObj.GetComponent<CapsuleCollider>();
			Vector3 targetPos = targetObj.transform.localPosition;
			// Assumes the target has a CapsuleCollider.
			targetPos.y += cc.height*0.5F;
			pos = Vector3.MoveTowards(pos, targetPos, dt*20);
			Vector3 dir = targetPos-pos;
			
			// dir is measured from the new position; a 0.05 s step moves the shot up to 1 unit.
			if(dir.magnitude<0.2){//hit
                GetComponent<ssEffectPool>().Recycle();
                Health health = targetObj.GetComponent<Health>();
				if (health != null && !health.dead && targetObj.activeSelf) {
	                HurtInfo info = new HurtInfo();
					info.hurter = releaser;
					info.damageValueInfo.phyAtkValue = phyValue;
					info.damageValueInfo.magAtkValue = magValue;
					info.hurtDir = dir.normalized;
					AI targetAI = targetObj.transform.GetComponentInChildren<AI>();
					MobaAI mobaAI = targetObj.transform.GetComponent<MobaAI>();
					Hero h = targetObj.transform.GetComponent<Hero>();
					// The same HurtInfo goes to each AI, MobaAI and Hero component that is found.
					if(targetAI != null) {
						targetAI.OnHurt(info);
					}
					if(mobaAI != null) {
						mobaAI.OnHurt(info);
					}
					if(h != null) {
						h.OnHurt(info);
					}
				} else { 
					targetObj = null;
				}
			}else{//move
				transform.LookAt(targetPos);
				transform.localPosition = pos;
			}
		}else{
			GetComponent<ssEffectPool>().Recycle();
		}
	}

	public void ResetSmokeTrails() {
        foreach (SmokeTrail trail in trails)
        {
            trail.ClearSystem(true);
        }
	}
}

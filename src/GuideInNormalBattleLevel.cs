/*
 * Drives a tutorial inside a normal battle level. Start registers hint and tap callbacks with the
 * guide manager for the combo-attack and skill-release branches, plus one special-event callback,
 * and OnDestroy removes each of them. Init must supply the spawner and branch before Update runs,
 * because Update reads the spawner's list and the hero health list that Init fills. Each frame,
 * Update keeps the collected heroes above a health floor. It triggers the chosen branch the first
 * time a spawned monster is hurt. After the special event raises a flag, it triggers the
 * close-fast-skill branch once every spawned object counts as dead.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuideInNormalBattleLevel : MonoBehaviour
{
	/// <summary>
	/// The branch to trigger on the first hit; eGPBT_TeachReleaseSkill also makes the HUD show the
	/// skill buttons first.
	/// </summary>
	public GuidePhaseBranchTypes guidePhase;
	public SpawnerOnTag spanwerOnTag;
	/// <summary>
	/// Latches after the first trigger, so the branch fires at most once per component.
	/// </summary>
	bool isPhaseTriggered = false;
	List<Health> heroHealth = new List<Health>();
	/// <summary>
	/// Raised by the special-event callback; Update polls it until every spawned object counts as
	/// dead.
	/// </summary>
	bool needTiggerCloseFastSkill = false;
	void Start()
	{
		// Steps 0 and 1 of the combo branch reuse the same hint and tap handlers, so the attack
		// button is hinted and pressed at both steps.
		ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_ComboAttack.ToString(), 0, HintAttackButton);
		ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_ComboAttack.ToString(), 0, HeroAttackOnce);
		ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_ComboAttack.ToString(), 1, HintAttackButton);
		ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_ComboAttack.ToString(), 1, HeroAttackOnce);
		ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 1, HintSkill1);
		ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 1, PressSkill1);
		ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 2, HintSkill2);
		ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 2, PressSkill2);
		// Keyed by a phase type string rather than a branch type, unlike the registrations above.
		ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_TeachUseFastSkill.ToString(), 3, CloseFastSkill);
	}
	/// <summary>
	/// Mirrors each Start registration with the same delegate type, key and step.
	/// </summary>
	void OnDestroy()
	{
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_ComboAttack.ToString(), 0);
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_ComboAttack.ToString(), 0);
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_ComboAttack.ToString(), 1);
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_ComboAttack.ToString(), 1);
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 1);
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 1);
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 2);
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill.ToString(), 2);
		ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhasesTypes.eGPT_TeachUseFastSkill.ToString(), 3);
	}

	/// <summary>
	/// Scans hero slots 0 to 3 and skips empty slots and heroes without Health, so the list can
	/// hold fewer than four entries; a second call appends again.
	/// </summary>
	public void Init(SpawnerOnTag spawner, GuidePhaseBranchTypes phase)
	{
		spanwerOnTag = spawner;
		guidePhase = phase;
		for (int i = 0; i < 4; i++)
		{
			Hero hero = ssGameWorld.Instance.GetPlayerHero(i);
			if (hero != null)
			{
				Health playerHeroHealth = hero.GetComponent<Health>();
				if (playerHeroHealth != null)
				{					
					heroHealth.Add(playerHeroHealth);
				}
			}
		}
	}
	void Update()
	{
		foreach (Health health in heroHealth)
		{
			//make sure heroes alive
			if (health.health < health.maxHealth / 20f )
			{
				// Floor of one twentieth of max health: with maxHealth 200, any value below 10 is
				// raised back to 10.
				health.health = health.maxHealth / 20f;
			}
		}

		if (!isPhaseTriggered)
		{
			// Check if monster injured, if so, trigger guide phase
			foreach (GameObject spawnedObj in spanwerOnTag.spawned)
			{
				if (HasInjured(spawnedObj))
				{
					TriggerGuidePhase();
					// Set only after a hit is found, so the scan stops once the branch has fired.
					isPhaseTriggered = true;
					break;
				}
			}
		}

		if (needTiggerCloseFastSkill)
		{
			// Any object still alive returns early and defers the check to the next frame; an
			// empty spawned list triggers at once.
			foreach (GameObject spawnedObj in spanwerOnTag.spawned)
			{
				if (!HasObjDead(spawnedObj))
				{
					return;
				}
			}
			ssGuideMgr.Instance.TriggerGuidePhaseBranch(GuidePhaseBranchTypes.ePBT_CloseFastSkill);
			// Cleared so the branch fires again only if the special event raises the flag anew.
			needTiggerCloseFastSkill = false;
		}
	}
	/// <summary>
	/// Injured means more than one point below max: at maxHealth 100, 99.5 is unhurt and 98.9 is
	/// hurt. A missing SpawnedHealth counts as unhurt.
	/// </summary>
	bool HasInjured(GameObject obj)
	{
		SpawnObject spwObj = obj.GetComponent<SpawnObject>();
		Health monsterHealth = spwObj.SpawnedHealth;
		if (monsterHealth != null)
		{
			bool hasInjure = monsterHealth.health < monsterHealth.maxHealth - 1f;
			return hasInjure;
		}
		return false;
	}
	void TriggerGuidePhase()
	{
		// The skill buttons are shown before the branch is triggered.
		if (guidePhase == GuidePhaseBranchTypes.eGPBT_TeachReleaseSkill)
		{
			ssGameWorld.Instance.GameBattleHUD.ShowSkillBtn(true);
		}
		ssGuideMgr.Instance.TriggerGuidePhaseBranch(guidePhase);
	}
	void HintAttackButton()
	{
		ssGuideMgr.Instance.showHintWithObjPath("/ViewInGame/HUDBattle/BottomRightAnchor/BottomRight/BtnAttack");
	}
	void HeroAttackOnce()
	{
		GameObject root = GameObject.Find("ViewInGame");

		Transform trans = root.transform.Find("HUDBattle/BottomRightAnchor/BottomRight/BtnAttack");
		if (trans != null)
		{
			// A press followed at once by a release imitates one tap through the button's OnPress
			// handler.
			trans.SendMessage("OnPress", true);
			trans.SendMessage("OnPress", false);
		}
	}
	void HintSkill1()
	{
		GameObject skillBtnGo = ssGameWorld.Instance.GameBattleHUD.skill0Btn.gameObject;
		// The hint path comes from the live HUD button rather than a fixed string.
		ssGuideMgr.Instance.showHintWithObjPath(skillBtnGo.transform.GetScenePath());
	}
	void PressSkill1()
	{
		GameObject skillBtnGo = ssGameWorld.Instance.GameBattleHUD.skill0Btn.gameObject;
		// Same press-and-release pair as HeroAttackOnce, aimed at the first skill button.
		skillBtnGo.SendMessage("OnPress", true);
		skillBtnGo.SendMessage("OnPress", false);
	}
	void HintSkill2()
	{
		GameObject skillBtnGo = ssGameWorld.Instance.GameBattleHUD.skill1Btn.gameObject;
		ssGuideMgr.Instance.showHintWithObjPath(skillBtnGo.transform.GetScenePath());
	}
	void PressSkill2()
	{
		GameObject skillBtnGo = ssGameWorld.Instance.GameBattleHUD.skill1Btn.gameObject;
		// Taps the second skill button in the same way.
		skillBtnGo.SendMessage("OnPress", true);
		skillBtnGo.SendMessage("OnPress", false);
	}
	void CloseFastSkill()
	{
		// Only raises the flag; Update does the actual check on each frame until the monsters are
		// cleared.
		needTiggerCloseFastSkill = true;
	}
	/// <summary>
	/// An object counts as dead when it is inactive, has no SpawnedHealth, or is flagged dead.
	/// </summary>
	bool HasObjDead(GameObject obj)
	{
		SpawnObject spwObj = obj.GetComponent<SpawnObject>();
		Health monsterHealth = spwObj.SpawnedHealth;
		if ((obj.activeSelf) && (monsterHealth != null) && (!monsterHealth.dead))
		{
			return false;
		}
		return true;
	}
	void UnlockAIMainSkill()
	{
		ssGuideMgr.Instance.LockHeroSkillForAI(false);
	}
}

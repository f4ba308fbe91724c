/*
 * Shows one hero skill as a toggle: its texture, a level label or lock marker, and a one-shot
 * sprite animation. SetInfo stores the profile, id and slot, then loads the texture and applies
 * the lock rule. UpdateSkillLevel previews the level plus an extra amount.
 */
using UnityEngine;

public class SkillToggle : MonoBehaviour {
	public UITexture texSkill;
	public GameObject objLevel;
	public UILabel lblLevel;
	public GameObject objLock;
	public UISpriteAnimation sprAnim;
	[HideInInspector]
	public bool isLocked;
	
	[HideInInspector]
	public HeroProfile heroProfile;
	[HideInInspector]
	public int skillId;
	[HideInInspector]
	public int skillIndex;
	
	public int skillLevel {
		get {
			// With no profile, the level reads as 1.
			return heroProfile != null ? heroProfile.skillDict[skillIndex] : 1;
		}
	}
	
	public void SetInfo(HeroProfile profile, int id, int index) {
		heroProfile = profile;
		skillId     = id;
		skillIndex  = index;
		InitSkillIcon();
		SetSkillInfo();
	}
	
	private void InitSkillIcon() {
		HeroSkillTexture.GetHeroNormalSkillTexture(texSkill, skillId);
	}
	
	private void SetSkillInfo() {
		isLocked = false;
		// Slot 3 is locked below grade 4 and slot 4 below grade 7, the same thresholds
		// PropertyItem uses for skill bonuses.
		if (heroProfile.grade < 4 && skillIndex == 3) {
			isLocked = true;
		} else if (heroProfile.grade < 7 && skillIndex == 4) {
			isLocked = true;
		}
		
		if (!isLocked) {		
			objLock.SetActive(false);
			objLevel.SetActive(true);		
            lblLevel.text = heroProfile.skillDict[skillIndex].ToString();
			texSkill.color = Color.white;
		} else {
			objLock.SetActive(true);
			objLevel.SetActive(false);
			texSkill.color = Color.black;
		}
	}
	
	public void UpdateSkillLevel(int extraLevel) {
		// Shows the stored level plus extraLevel without changing skillDict: level 5 with extra 2
		// shows 7.
		int iNewLevel = skillLevel + extraLevel;
		lblLevel.text = iNewLevel.ToString();
	}
	
	void Update() {
		// Hides the animation object once it stops, so each PlayVFX call plays it once.
		if (sprAnim.gameObject.activeSelf && !sprAnim.isPlaying) {
			sprAnim.gameObject.SetActive(false);
		}
	}
	
	void OnDisable() {
		// A toggle that is enabled again starts with the animation hidden.
		sprAnim.gameObject.SetActive(false);
	}
	
	public void PlayVFX() {
		sprAnim.gameObject.SetActive(true);
		sprAnim.ResetToBeginning();
		sprAnim.Play();
	}
}

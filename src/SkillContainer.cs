/*
 * Drives one skill slot of the hero skill panel: icon, name, level, an upgrade button with gold
 * cost, a lock display, and a description tip that appears while the icon is held. setInfo stores
 * the ids and levels and applies the lock state, and refresh sets the cost and colours. OnUpgrade
 * checks gold, skill points and hero level before sending a skill upgrade packet.
 * upgradeSkillDelegate raises the stored level by one, up to maxLevel, and refreshes.
 */
using UnityEngine;

public class SkillContainer : MonoBehaviour {
	public UISprite skillIcon;
	public UILabel skillName;
	public UILabel skillLevel;	
	public UIButton btnUpgrade;
	public UISprite spriteGold;
	public UILabel labelCost;
	
	public UISprite tipFrame;
	public UILabel labelDesc;
		
	/// <summary>
	/// Seconds the icon has been held; it is reset to 0 on every press or release.
	/// </summary>
	private float pressedTime = 0f;
	/// <summary>
	/// Hold time in seconds after which Update opens the tip.
	/// </summary>
	private const float maxIntervalTime = 0.35f;
	
	private bool isBtnPressed = false;
	private bool unlocked		= true;

	private int heroID;
	private int skillID;
	private int level;
	private int maxLevel;
	private int realSkillId = 0;
	
	void InitSkillIcon() {
		HeroGenerator.SetHeroSkillSprite(ref skillIcon, realSkillId);
	}
	
	void Update() {
		if(isBtnPressed) {
			pressedTime += Time.deltaTime;
		
			if(pressedTime >= maxIntervalTime) {
				tipFrame.transform.parent.gameObject.SetActive(true);
			}		
		}
	}
	
	/// <summary>
	/// On release after a long hold the tip is hidden. A short tap never opened it, so it is left
	/// alone.
	/// </summary>
	public void OnSkillIconPressed(bool isPressed) {
		if(!isPressed && pressedTime >= maxIntervalTime){
			tipFrame.transform.parent.gameObject.SetActive(false);
		}
		
		isBtnPressed = isPressed;
		pressedTime = 0;
	}	
		
	/// <summary>
	/// myskillId selects the localized name, description and icon. skillId is used for the cost,
	/// the level requirement and the upgrade packet index. An empty unlockStr unlocks the slot, and
	/// any other text locks it.
	/// </summary>
	public void setInfo(int myskillId,int skillId ,int heroId, int level, int maxlevel, string unlockStr) {
		this.realSkillId = myskillId;
		this.heroID = heroId;
		this.skillID = skillId;
		this.level = level;
		this.maxLevel = maxlevel;
		skillName.text = Localization.Get("SkillName_" + myskillId);
		skillLevel.text = "Lv."+level;
		this.unlcok(unlockStr == string.Empty);
		labelDesc.text = Localization.Get("SkillDesc_" + myskillId);
        this.InitSkillIcon();		
	}
	
	public void refresh() {
		if(unlocked ) {
			if(level >= maxLevel) {
				this.setUpgradeEnable(false);
				return;
			}
			else {
				// The cost is looked up with level - 1, so a level-1 skill uses cost entry 0.
				int iNeedGold = Singleton<ProfileHelper>.Instance.getSkillCost(skillID, level - 1);
				// The cost label is white only when gold is greater than the cost.
				bool bGoldEnough = iNeedGold < (long)Singleton<PlayerProfile>.Instance.getGold();
				this.labelCost.text = iNeedGold.ToString();
				this.labelCost.color = bGoldEnough ?	Color.white : new Color(0.8392157f,0.05490196f,0.05490196f);	
				// Only slots 3 and up have their icon tinted by lock state.
				if(skillID >= 3)
				{
					skillIcon.color = Color.white;
				}
			}
		}else
		{
			if(skillID >= 3)
			{
				skillIcon.color = Color.black;
			}
		}
	}
	
	public void OnUpgrade() {
		HeroProfile profile = Singleton<PlayerProfile>.Instance.getHeroProfile(
					Singleton<PlayerProfile>.Instance.SelectedHeroId);
		int iNeedGold = Singleton<ProfileHelper>.Instance.getSkillCost(this.skillID, this.level - 1);
		// Checks run in order: gold, then skill points, then hero level. The first failure shows
		// its prompt and stops the upgrade.
		if(Singleton<PlayerProfile>.Instance.getGold() < iNeedGold) {
			Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_EQUIP_TEXT_NOT_ENOUGH_GOLDS"));
			return;
		}
		if(Singleton<PlayerProfile>.Instance.getSkillPoint() <= 0u) {
			Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_SKILL_TEXT_NOT_ENOUGH_SKILLPOINTS"));
			return;
		}
		
		int iHeroLevel = profile.level;
		// The hero level requirement is looked up with the current level, while the cost uses
		// level - 1.
		int iNeedLevel = Singleton<ProfileHelper>.Instance.getSkillHeroNeedLevel(this.skillID, this.level);
		if(iHeroLevel < iNeedLevel) {
			string szMessage		= Localization.Get("POPUP_SKILL_TEXT_HEROLEVEL_NOT_ENOUGH")+","+Localization.Get("POPUP_NEED_LEVEL") + iNeedLevel + Localization.Get("POPUP_LEVEL");
			
			Singleton<PromptManager>.Instance.showPrompt(szMessage);
			return;
		}

		CGManipulateHero msgSkill = new CGManipulateHero();
		msgSkill.SetHeroID((short)profile.m_GUID.GetLowSection());
		msgSkill.SetType((short)ManipulateProtoType.E_MP_HeroSkillIntens);
		msgSkill.SetIndex(this.skillID);
		// Sends the upgrade request and opens a network loading screen; the local level is not
		// changed here.
		NetManager.GetMe().SendCSPacket(msgSkill, new CSMsgDelegate(GCHandler.GameResponseEnterBattle));		
		MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
	}
	
	/// <summary>
	/// Also shows or hides the upgrade controls through setUpgradeEnable. When locked, the lock
	/// text depends on whether skillID is 3.
	/// </summary>
	private void unlcok(bool isUnlock) {
		this.unlocked = isUnlock;
		this.setUpgradeEnable(isUnlock);
		Transform labelLock	= this.transform.Search("Label Lock");
		Transform lockImage	= this.transform.Search("Lock");
		if(isUnlock) {
			if(lockImage != null){
				lockImage.gameObject.SetActive(false);
			}
			if(labelLock != null){
				labelLock.gameObject.SetActive(false);
			}
			
			skillLevel.gameObject.SetActive(true);
		} else {
			if(lockImage != null){
				lockImage.gameObject.SetActive(true);
			}
			labelLock.gameObject.SetActive(true);
			UILabel tips = labelLock.GetComponent<UILabel>();
			tips.text = skillID == 3 ? Localization.Get("UI_UNLOCK_SKILL_BLUE") : Localization.Get("UI_UNLOCK_SKILL_PURPLE");
			skillLevel.gameObject.SetActive(false);
			btnUpgrade.gameObject.SetActive(false);
		}
	}
	
	private void setUpgradeEnable(bool isEnable) {
		this.btnUpgrade.gameObject.SetActive(isEnable);
		this.spriteGold.gameObject.SetActive(isEnable);
		this.labelCost.gameObject.SetActive(isEnable);
	}
	
	/// <summary>
	/// Upgrades the skill delegate.
	/// 升级技能回调函数
	/// </summary>
	public void upgradeSkillDelegate() {
		// The level rises by one but never past maxLevel. Once it reaches maxLevel, refresh hides
		// the upgrade controls.
		if(this.level < this.maxLevel){
			++this.level;
		}
		skillLevel.text = "Lv."+level;
		this.refresh();
	}
	
	public void ShowSkillUpdateEffect(){
		
	}
}

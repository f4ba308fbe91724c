/*
 * Fills one row of a hero attribute panel: a name label and a value label, with the value shown
 * either as one number or as a base value plus a bonus, each wrapped in NGUI colour markup. The
 * profile-driven SetContext reads base and plus numbers from the HeroProfile, adds skill bonuses
 * from GetSkillAdditiveValue, and writes the labels. That sum takes the skills named in szSkill3
 * and szSkill4 through GetNormalSkillValue, and each speDict key through GetAdvanceSkillValue.
 * GetAdvanceSkillValue uses HasRightType to check the effect target. All helpers read the
 * heroProfile field, so SetContext must store it before summing.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Each SetContext overload writes to both public labels, so both must be set before any of them is
/// called.
/// </summary>
public class PropertyItem : MonoBehaviour {
	public UILabel lblPropName;
	public UILabel lblPropValue;
	
	/// <summary>
	/// Profile last passed to the profile-driven SetContext. The skill helpers read grade,
	/// baseData, skillDict, speDict and m_GUID from it, so it holds nothing until that overload has
	/// run.
	/// </summary>
	private HeroProfile heroProfile;
	
	/*
	 * 同技能技能加成的属性
	 */
	public enum SkillPropertyAddEnum {
		/// <summary>
		/// ParseEnum returns Skill_None for an unparsable effect type. No case in
		/// GetNormalSkillValue matches it, so such a parameter adds nothing.
		/// </summary>
		Skill_None,			//无加成
		Skill_StrBonus,		//技能力量加成
		Skill_DexBonus,		//技能敏捷加成
		Skill_IntBonus,		//技能才智加成
		Skill_PhyBonus,		//技能物攻加成
		Skill_MagBonus,		//技能法攻加成
		Skill_DefBonus,		//技能防加成
		Skill_ResBonus,		//技能抗加成
		Skill_CHBonus,		//技能物，法暴额外加成数值
		Skill_CHLevelBonus,	//技能物，法暴等级加成数值
		Skill_AvoidRatio,	//技能闪避率加成数值	
		Skill_IgnorDefBonus,//技能无视防御
		Skill_HPRecoverBonus//技能生命回复
	}
	
	/// <summary>
	/// 对武将面板属性进行赋值
	/// </summary>	
	public void SetContext(string propName, float propValue) {
		// Shows the value with one decimal inside a colour tag: 3.14159 is shown as 3.1.
		lblPropName.text = propName;
		lblPropValue.text = string.Format("[542B07]{0:0.0}[-]", propValue);
	}
	
	/// <summary>
	/// Integer overload: the value is written as is, in the same colour tag, with no rounding.
	/// </summary>
	public void SetContext(string propName, int propValue) {
		lblPropName.text = propName;
		lblPropValue.text = string.Format("[542B07]{0}[-]", propValue);
	}
		
	/// <summary>
	/// Returns false and leaves both labels untouched when the base value is zero. Otherwise it
	/// writes the localized name and the value and returns true. Ratio-type attributes are shown to
	/// two decimals and all others as whole numbers.
	/// </summary>
	public bool SetContext(HeroAttrType attrType, HeroProfile profile) {
		string szAttrName 	= string.Empty;
		float fBaseValue 	= 0.0f;
		float fPlusValue 	= 0.0f;
		bool  isFloat		= false;
				
		// Must be stored before GetSkillAdditiveValue runs, since that call and every helper under
		// it read this field.
		heroProfile			= profile;
		
		// baseNum is the shown base and plusNum the existing bonus; skill bonuses are added to
		// plusNum below.
		AttrProperty typeInfo = profile.getAttrPropery(attrType);
		fBaseValue = typeInfo.baseNum;				
		fPlusValue = typeInfo.plusNum;
		
		// Chooses the localization key and whether the value is a ratio shown with decimals. An
		// attribute with no case keeps an empty name but is still shown as an integer.
		switch(attrType) {
			case HeroAttrType.eHAT_Str:
				szAttrName = Localization.Get("HERO_ATTRIB_STR");				
				break;
				
			case HeroAttrType.eHAT_Dex:
				szAttrName = Localization.Get("HERO_ATTRIB_DEX");				
				break;
			 
			case HeroAttrType.eHAT_Wit:
				szAttrName = Localization.Get("HERO_ATTRIB_WIT");				
				break;
				
			case HeroAttrType.eHAT_HP:
				szAttrName = Localization.Get("HERO_ATTRIB_HP");
				break;
				
			case HeroAttrType.eHAT_PATK:
				szAttrName = Localization.Get("HERO_ATTRIB_PATK");
				break;
				
			case HeroAttrType.eHAT_PDEF:
				szAttrName = Localization.Get("HERO_ATTRIB_PDEF");
				break;
								
			case HeroAttrType.eHAT_MATK:
				szAttrName = Localization.Get("HERO_ATTRIB_MATK");
				break;
				
			case HeroAttrType.eHAT_MDEF:
				szAttrName = Localization.Get("HERO_ATTRIB_MDEF");
				break;				

			case HeroAttrType.eHAT_PDEFRAT:
				isFloat	   = true;
				szAttrName = Localization.Get("HERO_ATTRIB_PDEFRAT");
				break;
			 
			case HeroAttrType.eHAT_MDEFRAT:
				isFloat	   = true;
			 	szAttrName = Localization.Get("HERO_ATTRIB_MDEFRAT");
				isFloat	   = true;
				break;
			
			case HeroAttrType.eHAT_PCRT:
				szAttrName = Localization.Get("HERO_ATTRIB_PCRT");
				break;
			 
			case HeroAttrType.eHAT_PCRTRAT:
				isFloat	   = true;
				szAttrName = Localization.Get("HERO_ATTRIB_PCRTRAT");
				break;
				
			case HeroAttrType.eHAT_PCRT_ADD:
				isFloat    = true;
				szAttrName = Localization.Get("HERO_ATTRIB_PCRTADD");
				break;
				
			case HeroAttrType.eHAT_MCRT:
				szAttrName = Localization.Get("HERO_ATTRIB_MCRT");
				break;
			 
			case HeroAttrType.eHAT_MCRTRAT:
				isFloat	   = true;
				szAttrName = Localization.Get("HERO_ATTRIB_MCRTRAT");
				break;

			case HeroAttrType.eHAT_LIFE_DRAIN:
				szAttrName = Localization.Get("HERO_ATTRIB_LIFEDRAIN");
				break;
			 
			case HeroAttrType.eHAT_LIFE_DRAINRAT:
				isFloat    = true;
				szAttrName = Localization.Get("HERO_ATTRIB_LIFEDRAINRAT");
				break;
				
			case HeroAttrType.eHAT_IGNORE_PDEF:
				szAttrName = Localization.Get("HERO_ATTRIB_IGNORE_PHYDEF");
				break;
			 
			case HeroAttrType.eHAT_IGNORE_PDEFRAT:
				isFloat	   = true;
				szAttrName = Localization.Get("HERO_ATTRIB_IGNORE_PHYDEFRAT");
				break;
				
			case HeroAttrType.eHAT_IGNORE_MDEF:
				szAttrName = Localization.Get("HERO_ATTRIB_IGNORE_MAGDEF");
				break;
			 
			case HeroAttrType.eHAT_IGNORE_MDEFRAT:
				isFloat	   = true;
				szAttrName = Localization.Get("HERO_ATTRIB_IGNORE_MAGDEFRAT");
				break;
			
			case HeroAttrType.eHAT_HP_RECOVER:
				szAttrName = Localization.Get("HERO_ATTRIB_HPRECOVER");
				break;
			 
			case HeroAttrType.eHAT_HP_RECOVERRAT:
				isFloat	   = true;
				szAttrName = Localization.Get("HERO_ATTRIB_HPRECOVERRAT");
				break;
				
			case HeroAttrType.eHAT_DODGE:
				isFloat	   = true;
				szAttrName = Localization.Get("HERO_ATTRIB_DODGE");
				break;
				
			case HeroAttrType.eHAT_SKILL_ATKADD:
				isFloat	   = true;
				szAttrName = Localization.Get("HERO_ATTRIB_SKILLATKADD");
				break;				
				
			case HeroAttrType.eHAT_SKILL_LEVEL:
				szAttrName = Localization.Get("HERO_ATTRIB_SKILLLEVEL");
				break;				
		}
		
		// Skill bonuses go into the plus part only. They can never lift a zero base, which still
		// makes the method return false.
		fPlusValue += GetSkillAdditiveValue(attrType);

		// Zero means within plus or minus float.Epsilon, so only values that close to zero count
		// as zero; a base of 0.001 is still shown.
		bool isBaseZero = (fBaseValue >= -float.Epsilon && fBaseValue <= float.Epsilon);
		bool isPlusZero = (fPlusValue >= -float.Epsilon && fPlusValue <= float.Epsilon);
		
		if(isBaseZero) {
			return false;
		}
		
		lblPropName.text = szAttrName;
		if( isFloat ) {
			// Rounds to two decimals: 1.2345 becomes 123.45, rounds to 123, then becomes 1.23.
			fBaseValue = Mathf.Round(fBaseValue * 100) / 100;
			lblPropValue.text = string.Format("[542B07]{0}[-]", fBaseValue);
			
			// The bonus is appended after a plus sign, in a second colour tag, only when it is
			// non-zero.
			if(!isPlusZero) {
				fPlusValue = Mathf.Round(fPlusValue * 100) / 100;
				lblPropValue.text = string.Format("[542B07]{0}+[-][238D00]{1}[-]", fBaseValue, fPlusValue);
			}
		}
		else {
			// Adding 0.5 before the cast rounds positive values half up: 12.6 gives 13 and 12.4
			// gives 12.
			int iBase = (int)(fBaseValue + 0.5f);
			lblPropValue.text = string.Format("[542B07]{0}[-]", iBase);
			
			int iPlus = (int)(fPlusValue + 0.5f);
			// Unlike the ratio branch, the bonus must round to at least 1 to be shown; a bonus of
			// 0.3 rounds to 0 and only the base is written.
			if(iPlus > 0) {
				lblPropValue.text = string.Format("[542B07]{0}+[-][238D00]{1}[-]", iBase, iPlus);
			}
		}

		return true;		
	}
	
	/*
	 * 技能对属性的加成
	 */
	private float GetSkillAdditiveValue(HeroAttrType attrType) {
		// Sums three sources: the skill whose id is in szSkill3, the skill in szSkill4, and one
		// advance bonus for each speDict key.
		float attrAdd = 0.0f;
      	
		// The skill id is turned from bytes into a string and parsed as an integer. A non-numeric
		// id makes int.Parse throw, and the exception leaves SetContext.
		int normalSkill3 = int.Parse(StringUtility.UTF8BytesToString(ref heroProfile.baseData.szSkill3));
		// Below grade 4 the level is forced to 0, so GetNormalSkillValue returns 0 for this skill;
		// skillDict[3] is only read from grade 4 up.
		int skill3Level = heroProfile.grade < 4 ? 0 : heroProfile.skillDict[3];
		attrAdd += GetNormalSkillValue(attrType, normalSkill3, skill3Level);
		
		int normalSkill4 = int.Parse(StringUtility.UTF8BytesToString(ref heroProfile.baseData.szSkill4));
		// Same rule for the fourth skill, with grade 7 as the threshold.
		int skill4Level = heroProfile.grade < 7 ? 0 : heroProfile.skillDict[4];
		attrAdd += GetNormalSkillValue(attrType, normalSkill4, skill4Level);
		
		// Only the key is passed; GetAdvanceSkillValue looks up the value under that key itself
		// and uses it as the point count.
		foreach(KeyValuePair<int, int> kvp in heroProfile.speDict) {
			attrAdd += GetAdvanceSkillValue(attrType, kvp.Key);
		}		
		
		return attrAdd;
	}
	
	//求技能值，一般是物攻，法攻，物防，法防，物暴，法暴,生命，闪避，技能系数，技能等级等等
	private float GetNormalSkillValue(HeroAttrType attrType, int skillId, int skillLevel) {
		// A level of 0 or below adds nothing. GetSkillAdditiveValue passes 0 for a skill below its
		// grade threshold.
		if(skillLevel <= 0) { 
			return 0.0f; 
		}
				
		float fValue = 0.0f;
					
		// A skill has parameter slots 0 to 5; a slot whose name is null or empty is skipped.
		for(int i = 0; i < 6; ++i) {
			string skillPropertyName = Singleton<ProfileHelper>.Instance.GetSUD_ParamName(skillId, i);
			if(string.IsNullOrEmpty(skillPropertyName)) {
				continue;
			}
			//根据属性的等级对基础属性数值比进行计算			
			float paramBase = Singleton<ProfileHelper>.Instance.GetSUD_ParamData(skillId, i);
			float paramGrow = Singleton<ProfileHelper>.Instance.GetSUD_ParamGrow(skillId, i);
			// The value grows linearly with level: base 5, growth 2 and level 3 give 5 + 2 * 2 =
			// 9, while level 1 gives the base alone.
			float calcNum = paramBase + (skillLevel - 1) * paramGrow;//属性系数，例当前等级，则此处是计算公式
			
			string effectType = Singleton<ProfileHelper>.Instance.GetSUD_ParamEffectType(skillId, i);
			
			// The effect type string decides which attributes this parameter feeds.
			SkillPropertyAddEnum skillPropertyAdd = ParseEnum(effectType);
			
			switch(skillPropertyAdd) {					
			case SkillPropertyAddEnum.Skill_StrBonus:
			{ 
				// attr2proper gets the value as its type-specific argument only when iType is 1,
				// and 0 otherwise.
				float fBaseStr = (heroProfile.baseData.iType == 1) ? calcNum : 0;
				// A strength bonus adds directly to Str. It is also converted through attr2proper
				// into HP and physical defence; every other attribute ignores it.
				if(attrType == HeroAttrType.eHAT_Str) {
					fValue += calcNum;
				}
				else if(attrType == HeroAttrType.eHAT_HP) {
					fValue += Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_HP, calcNum, 0, 0, fBaseStr, heroProfile.baseData.iType);
				}
				else if(attrType == HeroAttrType.eHAT_PDEF) {
					fValue += Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_PhysicsArmor, calcNum, 0, 0, fBaseStr, heroProfile.baseData.iType);
				}
				break;				
			}
			case SkillPropertyAddEnum.Skill_DexBonus:
			{
				// A dexterity bonus adds directly to Dex and is converted into physical attack,
				// physical defence and physical crit. The type-specific argument is used only when
				// iType is 2.
				float fBaseDex = (heroProfile.baseData.iType == 2) ? calcNum : 0;
				if(attrType == HeroAttrType.eHAT_Dex) {
					fValue += calcNum;
				}
				else if(attrType == HeroAttrType.eHAT_PATK) {
					fValue += Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_PhysicsAttack, 0, calcNum, 0, fBaseDex, heroProfile.baseData.iType);
				}
				else if(attrType == HeroAttrType.eHAT_PDEF) {
					fValue += Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_PhysicsArmor, 0, calcNum, 0, fBaseDex, heroProfile.baseData.iType);
				}
				else if(attrType == HeroAttrType.eHAT_PCRT) {
					fValue += Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_PhysicsCritical, 0, calcNum, 0, fBaseDex, heroProfile.baseData.iType);
				}
				break;
			}
			case SkillPropertyAddEnum.Skill_IntBonus:
			{
				// An intellect bonus adds directly to Wit and is converted into magic attack and
				// magic defence. The type-specific argument is used only when iType is 3.
				float fBaseInt = (heroProfile.baseData.iType == 3) ? calcNum : 0;
				if(attrType == HeroAttrType.eHAT_Wit) {
					fValue += calcNum;
				}
				else if(attrType == HeroAttrType.eHAT_MATK) {
					fValue += Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_MagicPower, 0, 0, calcNum, fBaseInt, heroProfile.baseData.iType);
				}
				else if(attrType == HeroAttrType.eHAT_MDEF) {
					fValue += Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_MagicResistance, 0, 0, calcNum, fBaseInt, heroProfile.baseData.iType);
				}
				break;
			}
			// From here on, each effect type adds its value unchanged to exactly one attribute and
			// nothing to any other.
			case SkillPropertyAddEnum.Skill_PhyBonus:
			{
				if(attrType == HeroAttrType.eHAT_PATK) {
					fValue += calcNum;
				}
				break;
			}
			case SkillPropertyAddEnum.Skill_MagBonus:
			{
				if(attrType == HeroAttrType.eHAT_MATK) {
					fValue += calcNum;
				}				
				break;
			}
			case SkillPropertyAddEnum.Skill_DefBonus:
			{
				if(attrType == HeroAttrType.eHAT_PDEF) {
					fValue += calcNum;
				}				
				break;
			}
			case SkillPropertyAddEnum.Skill_ResBonus:
			{
				if(attrType == HeroAttrType.eHAT_MDEF) {
					fValue += calcNum;
				}				
				break;
			}
			// Skill_CHBonus feeds eHAT_PCRTRAT, while Skill_CHLevelBonus below feeds eHAT_PCRT.
			case SkillPropertyAddEnum.Skill_CHBonus:
			{
				if(attrType == HeroAttrType.eHAT_PCRTRAT) {
					fValue += calcNum;
				}				
				break;
			}
			case SkillPropertyAddEnum.Skill_CHLevelBonus:
			{
				if(attrType == HeroAttrType.eHAT_PCRT) {
					fValue += calcNum;
				}				
				break;
			}
			case SkillPropertyAddEnum.Skill_AvoidRatio:
			{
				if(attrType == HeroAttrType.eHAT_DODGE) {
					fValue += calcNum;
				}				
				break;	
			}
			case SkillPropertyAddEnum.Skill_IgnorDefBonus:
			{
				// Adds to eHAT_IGNORE_PDEF only.
				if(attrType == HeroAttrType.eHAT_IGNORE_PDEF) {
					fValue += calcNum;
				}				
				break;
			}
			case SkillPropertyAddEnum.Skill_HPRecoverBonus:
			{
				if(attrType == HeroAttrType.eHAT_HP_RECOVER) {
					fValue += calcNum;
				}				
				break;
			}
			}
		}	
							
		return fValue;
	}
	
	/// <summary>
	/// Matches an effect type name to the enum by exact, case-sensitive name. A null, empty or
	/// unknown name makes Enum.Parse throw, and Skill_None is returned. A numeric string parses to
	/// the member with that value; a number outside the members gives an unnamed value that matches
	/// no case.
	/// </summary>
	SkillPropertyAddEnum ParseEnum(string enumStr) {
		 try {
	  		SkillPropertyAddEnum e = (SkillPropertyAddEnum )System.Enum.Parse(typeof(SkillPropertyAddEnum), enumStr);
	        return e;
	    } catch (System.Exception) {
			return SkillPropertyAddEnum.Skill_None;
	    }
	}
	
	//武将特性加成属性
	private float GetAdvanceSkillValue(HeroAttrType attrType, int index) {
		// Advance skill rows are keyed by the GUID low section times 10 plus the speDict key: low
		// section 25 and key 3 give id 253.
		int charId = (int)(heroProfile.m_GUID.GetLowSection() * 10) + index;

		RESINFO.CharAdvanceSkill advanceSkill = Singleton<ProfileHelper>.Instance.GetCharAdvanceSkill(charId);
		// No table row for this id means no bonus.
		if(advanceSkill == null) {
			return 0.0f;
		}
		
		if(advanceSkill.iEffectID <= 3000 || advanceSkill.iEffectID >= 3012) {
			//编辑器设置特性表错误，效果类型值域3001-3011
			return 0.0f;
		}
		
		int type = advanceSkill.iAttr1ID;	//属性加成类型	0没有加成类型，1力量，2敏捷，3智力，4物理防御，5魔法防御，6物理暴击，7魔法暴击，8生命值，9物理攻击，10魔法攻击，11每回合吸取生命，12生命值回复，
		if(type <= 0) {
			return 0.0f;
		}
		
		// The value stored under this key is the point count used in the growth formula below;
		// point 1 gives fAttr1Para alone.
		int point = heroProfile.speDict[index];
		
		///1、求特性加成效果的目标，攻方，守方，攻守双方，同时在匹配的效果发挥时才进行以下运算	
		int target = advanceSkill.iEffectTargetID;
		// The effect id, already checked to lie in the allowed range, is cast directly to the
		// addition mode that HasRightType switches on.
		HeroSpecialityAdditionType skillType = (HeroSpecialityAdditionType)advanceSkill.iEffectID;//加成模式
		if(!HasRightType(skillType, target)) {
			return 0.0f;
		}
		
		//根据在资源表AdvanSkill中对应的参数和所对应的装备点数计算加成值！计算公式 = Para1 + (Equipment - 1) * Para2,
		float calcNum = advanceSkill.fAttr1Para + (point - 1) * advanceSkill.fAttr1Grow ; //参数  ，int  加成属性数值	0没有加成类型，1力量，2敏捷，3智力，4物理防御，5魔法防御，6物理暴击，7魔法暴击，8生命值，9物理攻击，10魔法攻击
		
		// calcType records which attribute the bonus belongs to. It stays eHAT_NONE for a type
		// with no case below, and the second switch then returns 0.
		HeroAttrType calcType = HeroAttrType.eHAT_NONE;
		float calcValue = 0.0f;
		
		//注意求加成属性！
		switch((HeroAdditionPropertyType)type) {		
		// Most types scale calcNum by the hero's base attribute and its add ratio. With para 0.1,
		// grow 0.05 and point 3, calcNum is 0.2; base 100 and ratio 0.5 then give 100 * 0.5 * 0.2
		// = 10.
		case HeroAdditionPropertyType.eHAPT_STR: {
			calcType = HeroAttrType.eHAT_Str;
			float fBaseAttr = heroProfile.getBaseAttrPropery(calcType);
			float fBaseRatio = heroProfile.getBaseAttrAddRatio(calcType);
			calcValue = fBaseAttr * fBaseRatio * calcNum;
			break;
		}
		case HeroAdditionPropertyType.eHAPT_DEX: {
			calcType = HeroAttrType.eHAT_Dex;
			float fBaseAttr = heroProfile.getBaseAttrPropery(calcType);
			float fBaseRatio = heroProfile.getBaseAttrAddRatio(calcType);
			calcValue = fBaseAttr * fBaseRatio * calcNum;
			break;
		}
		case HeroAdditionPropertyType.eHAPT_WIT: {
			calcType = HeroAttrType.eHAT_Wit;
			float fBaseAttr = heroProfile.getBaseAttrPropery(calcType);
			float fBaseRatio = heroProfile.getBaseAttrAddRatio(calcType);
			calcValue = fBaseAttr * fBaseRatio * calcNum;
			break;
		}
		case HeroAdditionPropertyType.eHAPT_PDEF: {
			calcType = HeroAttrType.eHAT_PDEF;
			float fBaseAttr = heroProfile.getBaseAttrPropery(calcType);
			float fBaseRatio = heroProfile.getBaseAttrAddRatio(calcType);
			calcValue = fBaseAttr * fBaseRatio * calcNum;
			break;
		}
		case HeroAdditionPropertyType.eHAPT_MDEF: {
			calcType = HeroAttrType.eHAT_MDEF;
			float fBaseAttr = heroProfile.getBaseAttrPropery(calcType);
			float fBaseRatio = heroProfile.getBaseAttrAddRatio(calcType);
			calcValue = fBaseAttr * fBaseRatio * calcNum;
			break;
		}
		case HeroAdditionPropertyType.eHAPT_PCRT: {
			calcType = HeroAttrType.eHAT_PCRT;
			float fBaseAttr = heroProfile.getBaseAttrPropery(calcType);
			float fBaseRatio = heroProfile.getBaseAttrAddRatio(calcType);
			calcValue = fBaseAttr * fBaseRatio * calcNum;
			break;
		}
		case HeroAdditionPropertyType.eHAPT_MCRT: {
			calcType = HeroAttrType.eHAT_MCRT;
			float fBaseAttr = heroProfile.getBaseAttrPropery(calcType);
			float fBaseRatio = heroProfile.getBaseAttrAddRatio(calcType);
			calcValue = fBaseAttr * fBaseRatio * calcNum;
			break;
		}
		case HeroAdditionPropertyType.eHAPT_HP: {
			calcType = HeroAttrType.eHAT_HP;
			float fBaseAttr = heroProfile.getBaseAttrPropery(calcType);
			float fBaseRatio = heroProfile.getBaseAttrAddRatio(calcType);
			calcValue = fBaseAttr * fBaseRatio * calcNum;
			break;
		}
		case HeroAdditionPropertyType.eHAPT_PATK: {
			calcType = HeroAttrType.eHAT_PATK;
			float fBaseAttr = heroProfile.getBaseAttrPropery(calcType);
			float fBaseRatio = heroProfile.getBaseAttrAddRatio(calcType);
			calcValue = fBaseAttr * fBaseRatio * calcNum;
			break;
		}
		case HeroAdditionPropertyType.eHAPT_MATK: {
			calcType = HeroAttrType.eHAT_MATK;
			float fBaseAttr = heroProfile.getBaseAttrPropery(calcType);
			float fBaseRatio = heroProfile.getBaseAttrAddRatio(calcType);
			calcValue = fBaseAttr * fBaseRatio * calcNum;
			break;
		}
		// Life drain and HP recovery scale by the base value alone, without the add ratio.
		case HeroAdditionPropertyType.eHAPT_DRAINS: {
			calcType = HeroAttrType.eHAT_LIFE_DRAIN;
			float fBaseAttr = heroProfile.getBaseAttrPropery(calcType);
			calcValue = fBaseAttr * calcNum;
			break;
		}
		case HeroAdditionPropertyType.eHAPT_RECOVER: {
			calcType = HeroAttrType.eHAT_HP_RECOVER;
			float fBaseAttr = heroProfile.getBaseAttrPropery(calcType);
			calcValue = fBaseAttr * calcNum;
			break;
		}
		// Skill level uses calcNum as is, with no base value.
		case HeroAdditionPropertyType.eHAPT_SKILL_LEVEL: {
			calcType = HeroAttrType.eHAT_SKILL_LEVEL;
			calcValue = calcNum;
			break;
		}
		}
		
		float result = 0.0f;
		
		// The bonus counts only when it belongs to the requested attribute, or when a Str, Dex or
		// Wit bonus converts into it through attr2proper. These are the same conversions
		// GetNormalSkillValue applies. Any requested attribute without a case here, such as dodge
		// or the ratio types, gets 0.
		switch(attrType) {
		case HeroAttrType.eHAT_Str: {
			if(calcType == HeroAttrType.eHAT_Str) {
				result = calcValue;
			}
			break;
		}
		case HeroAttrType.eHAT_Dex: {
			if(calcType == HeroAttrType.eHAT_Dex) {
				result = calcValue;
			}
			break;
		}
		case HeroAttrType.eHAT_Wit: {
			if(calcType == HeroAttrType.eHAT_Wit) {
				result = calcValue;
			}
			break;				
		}
		case HeroAttrType.eHAT_HP: {
			if(calcType == HeroAttrType.eHAT_HP) {
				result = calcValue;
			}
			else if(calcType == HeroAttrType.eHAT_Str) {
				// The type-specific argument is used only when iType matches the attribute's
				// number (1 here, 2 for Dex and 3 for Wit), as in GetNormalSkillValue.
				float fBaseType = (heroProfile.baseData.iType == 1) ? calcValue : 0;
				result = Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_HP, calcValue, 0, 0, fBaseType, heroProfile.baseData.iType);
			}
			break;
		}		
		case HeroAttrType.eHAT_PATK: {
			if(calcType == HeroAttrType.eHAT_PATK) {
				result = calcValue;
			}
			else if(calcType == HeroAttrType.eHAT_Dex) {
				float fBaseType = (heroProfile.baseData.iType == 2) ? calcValue : 0;
				result = Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_PhysicsAttack, 0, calcValue, 0, fBaseType, heroProfile.baseData.iType);
			}
			break;
		}
		case HeroAttrType.eHAT_MATK: {
			if(calcType == HeroAttrType.eHAT_MATK) {
				result = calcValue;
			}
			else if(calcType == HeroAttrType.eHAT_Wit) {
				float fBaseType = (heroProfile.baseData.iType == 3) ? calcValue : 0;
				result = Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_MagicPower, 0, 0, calcValue, fBaseType, heroProfile.baseData.iType);
			}
			break;
		}
		case HeroAttrType.eHAT_PDEF: {
			if(calcType == HeroAttrType.eHAT_PDEF) {
				result = calcValue;
			}
			else if(calcType == HeroAttrType.eHAT_Str) {
				float fBaseType = (heroProfile.baseData.iType == 1) ? calcValue : 0;
				result = Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_PhysicsArmor, calcValue, 0, 0, fBaseType, heroProfile.baseData.iType);
			}
			else if(calcType == HeroAttrType.eHAT_Dex) {
				float fBaseType = (heroProfile.baseData.iType == 2) ? calcValue : 0;
				result = Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_PhysicsArmor, 0, calcValue, 0, fBaseType, heroProfile.baseData.iType);
			}
			break;
		}
		case HeroAttrType.eHAT_MDEF: {
			if(calcType == HeroAttrType.eHAT_MDEF) {
				result = calcValue;
			}
			else if(calcType == HeroAttrType.eHAT_Wit) {
				float fBaseType = (heroProfile.baseData.iType == 3) ? calcValue : 0;
				result = Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_MagicResistance, 0, 0, calcValue, fBaseType, heroProfile.baseData.iType);
			}
			break;
		}
		case HeroAttrType.eHAT_PCRT: {
			if(calcType == HeroAttrType.eHAT_PCRT) {
				result = calcValue;
			}
			else if(calcType == HeroAttrType.eHAT_Dex) {
				float fBaseType = (heroProfile.baseData.iType == 2) ? calcValue : 0;
				result = Singleton<ProfileHelper>.Instance.attr2proper(ConvertPropertyType.eCPT_PhysicsCritical, 0, calcValue, 0,  fBaseType, heroProfile.baseData.iType);
			}
			break;
		}
		case HeroAttrType.eHAT_MCRT: {
			if(calcType == HeroAttrType.eHAT_MCRT) {
				result = calcValue;
			}
			break;
		}
		case HeroAttrType.eHAT_LIFE_DRAIN: {
			if(calcType == HeroAttrType.eHAT_LIFE_DRAIN) {
				result = calcValue;
			}
			break;
		}		
		case HeroAttrType.eHAT_HP_RECOVER: {
			if(calcType == HeroAttrType.eHAT_HP_RECOVER) {
				result = calcValue;
			}
			break;
		}		
		case HeroAttrType.eHAT_SKILL_LEVEL: {
			if(calcType == HeroAttrType.eHAT_SKILL_LEVEL) {
				result = calcValue;
			}
			break;
		}
		}
		
		return result;
	}
	
	//判断当前是否和需要匹配的效果目的类型匹配，匹配返回true
	private bool HasRightType(HeroSpecialityAdditionType skillType, int targetId) {
		// Unlike GetAdvanceSkillValue, this lookup uses the GUID low section alone, without the
		// times-10 and the key.
		int charId = (int)(heroProfile.m_GUID.GetLowSection());
		
		RESINFO.CharAdvanceData advanceData = Singleton<ProfileHelper>.Instance.GetCharAdvanceData(charId);

		bool hasRight = false;
		    
		// Each mode compares targetId with one hero property. eHSAT_Type uses baseData.iType
		// instead of the advance data row, and a mode with no case gives false.
		switch(skillType) {        
		case HeroSpecialityAdditionType.eHSAT_Race: {
			hasRight = (targetId == advanceData.iRaceID);
			break;
		}
		case HeroSpecialityAdditionType.eHSAT_Weapon: {
			hasRight = (targetId == advanceData.iWeaponID);
			break;
		}
		case HeroSpecialityAdditionType.eHSAT_Type: {
			int iType = heroProfile.baseData.iType;
			hasRight = (targetId == iType);
    		break;
		}
		case HeroSpecialityAdditionType.eHSAT_Move: {
			hasRight = (targetId == advanceData.iMoveID);
			break;
		}
		case HeroSpecialityAdditionType.eHSAT_Gender: {
			hasRight = (targetId == advanceData.iGenderID);
			break;
		}		
		case HeroSpecialityAdditionType.eHSAT_Property: {
			hasRight = (targetId == advanceData.iMainPropertyID);
			break;
		}		
		case HeroSpecialityAdditionType.eHSAT_AtkType: {
			hasRight = (targetId == advanceData.iAttackType);
			break;
		}
		case HeroSpecialityAdditionType.eHSAT_RangeType: {
			hasRight = (targetId == advanceData.iRange);
    		break;
		}
		}
		return hasRight;
	}
}

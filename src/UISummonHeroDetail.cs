/*
 * Shows the detail popup for a hero just obtained from a summon and decides what happens when the
 * player confirms. The popup takes a SummonHeroDetailParam and resolves the hero's base data in
 * init. Start then fills the portrait, type icon, stars and name, and either lists the hero's
 * skills through SummonHeroIcon or explains the conversion of a duplicate. A reward type of 5
 * selects the new-hero path both in Start and in OnOk. OnOk then opens the SummonHero popup and
 * hands the delegate on, while other rewards call the delegate at once.
 */
using UnityEngine;

public class SummonHeroIcon
{
    /// <summary>
    /// Fills one skill slot. The Skill child gets the skill's normal texture, and the Name child
    /// gets text localized from "SkillName_" plus the id, so id 121 uses "SkillName_121". Missing
    /// children are skipped.
    /// </summary>
    static public void init(GameObject obj, int skillId)
    {
        // icon
        Transform skillTrans = obj.transform.FindChild("Skill");
        if (skillTrans != null)
        {
            UITexture tex = skillTrans.GetComponent<UITexture>();
            HeroSkillTexture.GetHeroNormalSkillTexture(tex, skillId);
        }

        // 名字
        Transform nameTrans = obj.transform.FindChild("Name");
        if (nameTrans != null)
        {
            string skillName = "SkillName_" + skillId;
            string text = Localization.Get(skillName);

            UILabel name = nameTrans.GetComponent<UILabel>();
            name.text = text;
        }
    }
}

public class SummonHeroDetailParam : PopupParam
{
    public uint heroItemId;
    public REWARD_ITEM rewardInfo;
    public SummonHeroDetailDelegate shdDlg;
    public UISummonHeroDetail.SHDSummonState summonState;

    public SummonHeroDetailParam(uint itemId, REWARD_ITEM info, UISummonHeroDetail.SHDSummonState state, SummonHeroDetailDelegate dlg)
    {
        heroItemId = itemId;
        rewardInfo = info;
        summonState = state;
        shdDlg = dlg;
    }
}

public class UISummonHeroDetail : PopupBase
{
    /// <summary>
    /// Tells SetHave which text to show: OldHero and OldNewHero pick different conversion messages,
    /// and NewHero leaves the intro label untouched.
    /// </summary>
    public enum SHDSummonState
    {
        SHDSS_NewHero = 0,
        SHDSS_OldHero,
        SHDSS_OldNewHero,
    };

    enum SHDState
    {
        SHDS_Intro = 0,
        SHDS_WaitChoose,
    };

    public GameObject  SkillDetailObj;
    public GameObject  HaveDetainObj;
    public UILabel labelIntroduce;

    public UITexture texHero;

    public UISprite SprGetDesc;
    public UISprite SprHeroType;
    public UITexture texHeroName;
    public UISprite[] SprStars;
    public GameObject[] SkillObj;

    SHDSummonState summonState;
    SHDState state;

    SummonHeroDetailDelegate shdDlg;
    uint heroItemId;
    RESINFO.CharBaseData charBaseData;
    REWARD_ITEM rewardInfo;

    public UISummonHeroDetail()
        : base(PopupTypes.ePT_SummonHeroDetail)
    {
    }

    public override void init(PopupParam param)
    {
        SummonHeroDetailParam p = param as SummonHeroDetailParam;
        if (p != null)
        {
            heroItemId = p.heroItemId;
            rewardInfo = p.rewardInfo;
            summonState = p.summonState;
            shdDlg = p.shdDlg;
            // Start and the methods it calls read fields of charBaseData, so this id must resolve;
            // a failed lookup only logs here.
            charBaseData = ProfileHelper.Instance.getCharBaseDataById((int)heroItemId);
            if (charBaseData == null)
            {
                Logger.LogError("HeroItemId is wrong!!");
            }
        }
    }

    void Start()
    {
        SkillDetailObj.SetActive(true);
        HaveDetainObj.SetActive(false);
        
        GameUtil.SetHeroTex(texHero, charBaseData.iCategory);
        
		switch(charBaseData.iType) //1-力量2-敏捷3-智力
		{
		    case 1:
			    SprHeroType.spriteName = "Hero_SX_L";
			    break;
		    case 2:
			    SprHeroType.spriteName = "Hero_SX_M";
			    break;
		    case 3:
			    SprHeroType.spriteName = "Hero_SX_Z";
			    break;
		    default:
			    break;				
		}

        // Lights the first iGrade stars and greys the rest. With iGrade 3 and five sprites, stars
        // 0 to 2 are lit and stars 3 to 4 are grey.
        for(int i = 0; i < SprStars.Length; ++i)
        {
            if (i < charBaseData.iGrade)
            {
                SprStars[i].spriteName = "heroUI_Star";
            }
            else
            {
                SprStars[i].spriteName = "heroUI_StarGrey";
            }
            SprStars[i].Snap();
        }

        HeroSkillTexture.GetHeroSummonNameTexture(texHeroName, charBaseData.iCategory);
        texHeroName.Snap();

        MakeNameCenter();

        if (rewardInfo.m_RewardType == 5u)
        {
            SprGetDesc.spriteName = "icon_hero_new";
            SetSkill();
        }
        else
        {
            SetHave();
            SprGetDesc.spriteName = "icon_hero_exist";
        }
        SprGetDesc.Snap();
    }

    /// <summary>
    /// Moves the type icon and the name texture to the same x, which is half the combined width
    /// minus the name width. Widths 40 and 120 give (40 + 120) / 2 - 120 = -40.
    /// </summary>
    void MakeNameCenter()
    {
        float spr_width = SprHeroType.width;
        float tex_width = texHeroName.width;
        float sum_width = (spr_width + tex_width) / 2;
        float off_width = sum_width - tex_width;

        Vector3 spos = SprHeroType.transform.localPosition;
        spos.x = off_width;
        SprHeroType.transform.localPosition = spos;

        Vector3 tpos = texHeroName.transform.localPosition;
        tpos.x = off_width;
        texHeroName.transform.localPosition = tpos;
    }

    /// <summary>
    /// Intro lasts a single frame; the next Update moves to WaitChoose, which does nothing further.
    /// </summary>
    void Update()
    {
        switch (state)
        {
            case SHDState.SHDS_Intro:
                state = SHDState.SHDS_WaitChoose;
                break;
            case SHDState.SHDS_WaitChoose:     // 等待选择
                break;
        }
    }

    /// <summary>
    /// The current popup is closed before anything else opens.
    /// </summary>
    public void OnOk()
    {
        PopupManager.Instance.CloseCurrentPopup();

        if (rewardInfo.m_RewardType == 5u)
        {
            SummonHeroParam p = new SummonHeroParam(charBaseData.iCategory, shdDlg);
            PopupManager.Instance.showPopup(PopupTypes.ePT_SummonHero, p, false);
        }
        else
        {
            if (shdDlg != null)
                shdDlg();
        }
    }

    void SetSkill()
    {
        SkillDetailObj.SetActive(true);
        HaveDetainObj.SetActive(false);
        // Skill ids are the hero category times 10 plus the slot number counted from 1, so
        // category 12 with three slots gives 121, 122 and 123.
        int idBase = charBaseData.iCategory * 10;
        for (int i = 0; i < SkillObj.Length; ++i)
        {
            int skillId = idBase + i + 1;
            SummonHeroIcon.init(SkillObj[i], skillId);
        }
    }

    void SetHave()
    {
        SkillDetailObj.SetActive(false);
        HaveDetainObj.SetActive(true);
        if (summonState == SHDSummonState.SHDSS_OldHero)
        {
            labelIntroduce.text = string.Format(Localization.Get("UI_SUMMON_HERO_CONVERT_TO_SOUL"), charBaseData.iGrade, rewardInfo.m_RewardNum);
        }
        else if (summonState == SHDSummonState.SHDSS_OldNewHero)
        {
            // The hero name key uses iID / 10 padded to two digits, so iID 57 gives
            // "HeroName_ID_05".
            string name = Localization.Get(string.Format("HeroName_ID_{0:D2}", charBaseData.iID / 10));
            labelIntroduce.text = string.Format(Localization.Get("UI_SUMMON_HERO_CONVERT_TO_SOUL2"), charBaseData.iGrade, name, rewardInfo.m_RewardNum);
        }
    }
}

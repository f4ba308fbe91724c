/*
 * Fills one hero slot with a type icon, a localized name and an avatar, from either a hero profile
 * looked up in the player profile or a brief hero record. Both overloads store the ID, then hide
 * the slot for their own empty value or show and fill it.
 */
using UnityEngine;

public class MobaHeroItem : MonoBehaviour {
	
	public Avatar avatar;
	
	private int heroID;
	
	private UISprite spriteType;
	private UILabel labelName;
	
	private void Awake()
	{
		// The children IconType and LabelName must exist, and Awake must run before either showAs
		// overload.
		spriteType = transform.FindChild("IconType").gameObject.GetComponent<UISprite>();
		labelName = transform.FindChild("LabelName").gameObject.GetComponent<UILabel>();
	}
	
	public void showAs(int id)
	{
		heroID = id;
		
		// In this overload -1 marks an empty slot; the brief-info overload uses 0 instead.
		if (heroID == -1)
		{
			this.gameObject.SetActive(false);
		}
		else
		{
			this.gameObject.SetActive(true);
			HeroProfile profile = Singleton<PlayerProfile>.Instance.getHeroProfile(heroID);
			spriteType.spriteName = "hero_type_"+profile.baseData.iType;
			// The name key and avatar ID use the profile GUID's low section, not the id passed in;
			// D2 pads, so 7 gives HeroName_ID_07.
			labelName.text = Localization.Get(string.Format("HeroName_ID_{0:D2}", (int)profile.m_GUID.GetLowSection()));
			
			AvatarData data = new AvatarData();
			data.heroID = (int)profile.m_GUID.GetLowSection();
			data.heroGrade = profile.grade;
			data.heroLevel = profile.level;
			data.starNum = profile.star;
		    
			avatar.showAs(data);
		}
	}
    
    public void showAs(HERO_BRIEF_INFO info)
    {
        heroID = info.m_HeroID;

        if (heroID != 0)
        {
            this.gameObject.SetActive(true);
            
            RESINFO.CharBaseData profile = Singleton<ProfileHelper>.Instance.getCharBaseData(info.m_HeroID, info.m_Star);
            spriteType.spriteName = "hero_type_"+profile.iType;
            labelName.text = Localization.Get(string.Format("HeroName_ID_{0:D2}", heroID));
            
            AvatarData data = new AvatarData();
            data.heroID = info.m_HeroID;
            data.heroGrade = info.m_Grade;
            data.heroLevel = info.m_Level;
            data.starNum = info.m_Star;

            avatar.showAs(data);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }
}

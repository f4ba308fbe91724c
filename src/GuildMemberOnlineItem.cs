/*
 * Fills one guild member row from a GUILD_MEMBER_INFO record and reports clicks on the row to its
 * owning GuildMNGConManage. showAs stores the member's guid and title on the item, so the manager
 * can read them when OnItemClick passes the item back. timeToString turns a leave time in seconds
 * into a localized "ago" string.
 */
using UnityEngine;

public class GuildMemberOnlineItem : MonoBehaviour
{
	public UISprite spriteAvatar;
	public UISprite spriteFrame;
	public UILabel labelLevel;
	public UILabel labelName;
	public UILabel labelTitle;
	public UILabel labelTime;
	public UILabel labelNum;
	
	public GuildMNGConManage ownerManage;
	public long memberGuid;
	public GUILD_POSITION_TITLE title;
	
	public void showAs(GUILD_MEMBER_INFO info)
	{
		memberGuid = info.m_Guid;

		// A leave time under 60 seconds counts as online, the same range that timeToString reports
		// as just now.
		bool online = info.m_LeaveTime < 60;

		spriteAvatar.spriteName = string.Format("avatar_{0:D3}", info.m_AvatarID);
		// Only offline members get the tint; for online members the avatar color is not set here.
		if(!online){
			spriteAvatar.color = new Color(0/255f, 255/255f, 255/255f);
		}
		
		labelLevel.text = info.m_Level.ToString();
		labelName.text = StringUtility.UTF8BytesToString(ref info.m_Name);
		
		title = (GUILD_POSITION_TITLE)info.m_Title;
		// A title outside these five cases leaves labelTitle's text unchanged.
		switch(title){
		case GUILD_POSITION_TITLE.GUILD_TITLE_CAPTAIN:
			labelTitle.text = Localization.Get("GUILD_TITLE_POSITION_CAPTAIN");
			break;
		case GUILD_POSITION_TITLE.GUILD_TITLE_ELDER:
			labelTitle.text = Localization.Get("GUILD_TITLE_POSITION_ELDER");
			break;
		case GUILD_POSITION_TITLE.GUILD_TITLE_LEVEL3:
			labelTitle.text = Localization.Get("GUILD_TITLE_POSITION_LEVEL3");
			break;
		case GUILD_POSITION_TITLE.GUILD_TITLE_LEVEL2:
			labelTitle.text = Localization.Get("GUILD_TITLE_POSITION_LEVEL2");
			break;
		case GUILD_POSITION_TITLE.GUILD_TITLE_LEVEL1:
			labelTitle.text = Localization.Get("GUILD_TITLE_POSITION_LEVEL1");
			break;
		}
		
		labelTime.text = timeToString(info.m_LeaveTime);
		labelNum.text = info.m_MyPower.ToString();
	}	
	
	void OnClick()
	{
		// If no owner is set, the click is ignored.
		if(ownerManage != null)
		{
			ownerManage.OnItemClick(this);
		}
	}

	/// <summary>
	/// Picks the largest unit the time reaches and truncates by integer division; for example 90000
	/// seconds reaches a day (86400), so it shows 1 day.
	/// </summary>
	public static string timeToString(uint time) {
		uint minute = 60;
		uint hour = minute * 60;
		uint day = hour*24;
		uint month = day*30;
		uint year = day*365;

		string timeString = Localization.Get("GUILD_ONLINE_TIME_FORMAT_JUST_NOW");
		if (time >= year) {
			timeString = string.Format(Localization.Get("GUILD_ONLINE_TIME_FORMAT_YEAR_AGO"),
			                           time/year);
		} else if (time >= month) {
			timeString = string.Format(Localization.Get("GUILD_ONLINE_TIME_FORMAT_MONTH_AGO"), 
			                           time/month);
		} else if (time >= day) {
			timeString = string.Format(Localization.Get("GUILD_ONLINE_TIME_FORMAT_DAY_AGO"), 
			                           time/day);
		} else if (time >= hour) {
			timeString = string.Format(Localization.Get("GUILD_ONLINE_TIME_FORMAT_HOUR_AGO"), 
			                           time/hour);
		} else if (time >= minute) {
			timeString = string.Format(Localization.Get("GUILD_ONLINE_TIME_FORMAT_MINUTE_AGO"), 
			                           time/minute);
		} 
		return timeString;
	}
}

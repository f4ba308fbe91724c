/*
 * Shows the guild roster grouped by title. memberTitles and uiGrids are parallel arrays indexed by
 * a member's m_Title; each header collapses or expands its grid, and a UITable stacks the groups.
 * On enable it asks the server for the list when GuildManager.memberStateChanged is set, and
 * otherwise rebuilds rows from the cached GuildManager.memberList. Clicking a row opens the member
 * setting popup when the viewer's title permits.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildMNGConManage : MonoBehaviour {
	
	public GameObject itemPrefab;
	
	public UILabel labelNum;
	
	public UITable uiTable;
	
	public UIGrid[] uiGrids;
    public GuildMemberTitle[] memberTitles;
    
	private List<GameObject> goMember = new List<GameObject>();

	
	void Start()
	{
		foreach (GuildMemberTitle title in memberTitles)
		{
			title.AddEvent(OnMemberTitleClick);
		}
	}
	
	void OnMemberTitleClick(GameObject go)
	{
		// Toggles only the grid at the clicked header's index, then repositions so the table opens
		// or closes the gap.
		for (int i = 0; i < memberTitles.Length; ++i)
		{
			if (go == memberTitles[i].gameObject)
			{
				bool bActive = uiGrids[i].gameObject.activeSelf;
				uiGrids[i].gameObject.SetActive(!bActive);
				break;
			}
		}
		RefreshGridPosition();
	}
	
	// Use this for initialization
	void OnEnable ()
	{
		// The flag is cleared when the request is sent, not in the callback.
		if (Singleton<GuildManager>.Instance.memberStateChanged)
		{
			CGManipulateGuild send = new CGManipulateGuild();
			send.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_MEMBER_LIST);
			send.SetParamUint(Singleton<GuildManager>.Instance.m_GuildID);
			NetManager.GetMe().SendCSPacket(send, listCallback);
			MenuLoading.Create();
			Singleton<GuildManager>.Instance.memberStateChanged = false;
		}
		else
		{
			// With cached data, every group starts collapsed.
			foreach (UIGrid grid in uiGrids)
			{
				grid.gameObject.SetActive(false);
			}
			RefreshMemberInfo();
		}
	}
	
	public void RefreshMemberInfo()
	{
		foreach (GuildMemberTitle title in memberTitles)
		{
			title.Reset();
		}
		foreach(GameObject go in goMember)
		{
			if (go != null)
			{
				// Unparenting before Destroy takes the row out of its grid at once. Destroy only
				// completes at the end of the frame, so the Reposition below would otherwise still
				// lay the row out.
				go.transform.parent = null;
				go.SetActive(false);
				Destroy(go);
			}
		}
		goMember.Clear();
		
		GuildManager manager = Singleton<GuildManager>.Instance;
		foreach (GUILD_MEMBER_INFO info in manager.memberList)
		{
			addMemberItem(info);
		}
		RefreshGridPosition();

		labelNum.text =  string.Format("{0}/{1}", manager.memberList.Count, Singleton<GuildManager>.Instance.GetGuildMemberNumber());
	}
	
	public void listCallback(CSMsgResult reuslt, Packet msg)
	{
		MenuLoading.ReleaseObject();
		if (reuslt == CSMsgResult.Msg_Success)
		{
			GuildManager manager = Singleton<GuildManager>.Instance;
			
			GCRetGuildMember recv = msg as GCRetGuildMember;
			GUILD_MEMBER_INFO[] memberInfos = recv.GetMemberInfos();
			manager.refreshMemberInfo(memberInfos);
			RefreshMemberInfo();
		}
	}
	
	private void addMemberItem(GUILD_MEMBER_INFO memberInfo)
	{
        // Members whose title has no grid get no row and no header entry, but they still count in
        // labelNum.
        if (memberInfo.m_Title < uiGrids.Length)
        {
            memberTitles[memberInfo.m_Title].AddMember(memberInfo);
            
            GameObject memberRow = NGUITools.AddChild(uiGrids[memberInfo.m_Title].gameObject, itemPrefab);
            goMember.Add(memberRow);
            // The name puts higher titles and higher levels earlier in name order: title 2 at
            // level 35 gives "Member_7_65".
            memberRow.name = string.Format("Member_{0}_{1}", 9 - memberInfo.m_Title, 100 - memberInfo.m_Level);
            GuildMemberOnlineItem item = memberRow.GetComponent<GuildMemberOnlineItem>();
            item.showAs(memberInfo);
            item.ownerManage = this;
        }
	}
	
	private void RefreshGridPosition()
	{
		foreach (UIGrid grid in uiGrids)
		{
			grid.Reposition();	
		}
		uiTable.Reposition();
	}
	
	public void OnItemClick(GuildMemberOnlineItem item)
	{
		GUILD_POSITION_TITLE myTitle = Singleton<GuildManager>.Instance.MyTitle;
		int iMyTitle = (int)myTitle;
		bool isSame = iMyTitle == (int)item.title;
		if (!isSame)
		{
			// Larger title values rank higher. canSetTitle1 and canSetTitle3 each imply
			// canSetTitle2, so the popup opens when the target is the captain, or when the viewer
			// outranks the target and is captain, elder or level 3. Equal titles never open it.
			bool isHigher = iMyTitle > (int)item.title;
			bool isTargetCaptain = !isSame && item.title == GUILD_POSITION_TITLE.GUILD_TITLE_CAPTAIN;
			bool canSetTitle1 = isHigher && (Singleton<GuildManager>.Instance.MyTitle == GUILD_POSITION_TITLE.GUILD_TITLE_CAPTAIN || 
										Singleton<GuildManager>.Instance.MyTitle == GUILD_POSITION_TITLE.GUILD_TITLE_ELDER);
			bool canSetTitle2 = canSetTitle1 || 
								(isHigher && Singleton<GuildManager>.Instance.MyTitle == GUILD_POSITION_TITLE.GUILD_TITLE_LEVEL3);
			bool canSetTitle3 = canSetTitle2 && (iMyTitle - (int)item.title > 1);
			if (isTargetCaptain || canSetTitle1 || canSetTitle2 || canSetTitle3)
			{
				GuildInfoPopup infoPop = Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_GuildInfo) as GuildInfoPopup;
				GUILD_MEMBER_INFO target = Singleton<GuildManager>.Instance.getMemberInfo(item.memberGuid);
				GuildMemberSettingParam param = new GuildMemberSettingParam(target);
				Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_GuildMemberSetting, param);
			}
		}
	}
}

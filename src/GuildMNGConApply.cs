/*
 * Shows pending join applications for the guild and lets an officer accept or reject each one.
 * Awake requests the list, and the callback fills the grid and the "count/10" counter. Accepting
 * or rejecting stores the applicant in targetGUID and targetName. The matching callback then
 * removes that row, recounts, announces an accepted member in guild chat and flags the member
 * roster for reload.
 */
using UnityEngine;

public class GuildMNGConApply : MonoBehaviour {
	
	public GameObject itemPrefab;
	public UISprite spriteBG;
	public UILabel labelTile;
	public UILabel labelNum;
	
	public UIGrid grid;
	
	private long targetGUID;
	private string targetName;
	
	void Awake()
	{
        labelTile.text = Localization.Get("UI_TEXT_GUILD_APPLY_NUM");
		CGManipulateGuild send = new CGManipulateGuild();
		send.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_APPLY_LIST);
		// The loading indicator created here is released at the top of applyListCallback, whether
		// or not the request succeeded.
		NetManager.GetMe().SendCSPacket(send, applyListCallback);
		MenuLoading.Create();
	}
	
	public void applyListCallback(CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject();
		if (result == CSMsgResult.Msg_Success)
		{
			GCRetGuildApplyList recv = msg as GCRetGuildApplyList;
			uint count = recv.GetSendNum();
			// The limit shown is fixed at 10, so three applications show "3/10".
			labelNum.text = string.Format("{0}/{1}", count, 10);
			GUILD_APPLY_INFO[] memberInfos = recv.GetGuildInfos();
			for (uint i = 0; i < count; ++i)
			{
				GameObject obj = NGUITools.AddChild(grid.gameObject, itemPrefab);
				GuildApplyItem item = obj.GetComponent<GuildApplyItem>();
				item.ShowAs(this, memberInfos[i]);
			}
			refreshGridPosition();
			Singleton<GuildManager>.Instance.applyMemberCount = count;
			adjustLabelPositions();
		}
	}
	
	public void removeItem(long guid)
	{
		System.Collections.Generic.List<Transform> children = grid.GetChildList();
		foreach(Transform t in children)
		{
			GuildApplyItem item = t.GetComponent<GuildApplyItem>();
			// Removes the first row whose item carries the given GUID. DestroyImmediate takes it
			// off the grid at once, so the later Reposition and child count no longer include it.
			if (item.getGUID() == guid)
			{
				DestroyImmediate(t.gameObject);
				break;
			}
		}
	}
	
	private void refreshGridPosition()
	{
		grid.Reposition();
		UIScrollView scroll = NGUITools.FindInParents<UIScrollView>(grid.gameObject);			
		scroll.ResetPosition();
	}
	
	public void OnAllowJoin(GuildApplyItem item)
	{
		
		// The callbacks get no applicant data, so they read the applicant from these fields.
		targetGUID = item.getGUID();
		targetName = item.labelName.text;
		
		CGManipulateGuild send = new CGManipulateGuild();
		send.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_ALLOW_JOIN);
		send.SetPlayerGUID(targetGUID);
		NetManager.GetMe().SendCSPacket(send, allowCallback);
		MenuLoading.Create();
	}
	
	public void OnDisagreeJoin(GuildApplyItem item)
	{
		
		targetGUID = item.getGUID();
		
		CGManipulateGuild send = new CGManipulateGuild();
		send.SetType(ENUM_MANIPULATEGUILD.MANIPULATEGUILD_DISAGREE_JOIN);
		send.SetPlayerGUID(targetGUID);
		NetManager.GetMe().SendCSPacket(send, disagreeCallback);
		MenuLoading.Create();
	}
	
	public void allowCallback(CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject();
		if (result == CSMsgResult.Msg_Success)
		{
			string sendStr = string.Format(Localization.Get("UI_GUILD_APPLY_MEMBER"), targetName);
			Singleton<ChatManager>.Instance.SendMessage(ENUM_CHAT_TYPE.CHAT_TYPE_GUILD, sendStr, false);
			refreshList();
		}
	}
	
	public void disagreeCallback(CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject();
		if (result == CSMsgResult.Msg_Success)
		{
			refreshList();
		}
	}
	
	private void refreshList()
	{		
		removeItem(targetGUID);
		refreshGridPosition();
		labelNum.text = string.Format("{0}/{1}", grid.GetChildList().Count, 10);
		//更新会长会员列表
		Singleton<GuildManager>.Instance.memberStateChanged = true;
		adjustLabelPositions();
	}
	
	private void adjustLabelPositions()
	{
		// Centres the title and the count with a 20-unit gap and makes the background 30 wider.
		// For example, widths 100 and 40 give allWidth 160, the title at x -80, the count at x 80
		// and a background of 190.
		int allWidth = labelTile.width + 20 + labelNum.width;
		int halfWidth = allWidth / 2;
		spriteBG.width = allWidth + 30;
		labelTile.transform.localPosition = new Vector3(-halfWidth, 0, 0);
		labelNum.transform.localPosition = new Vector3(halfWidth, 0, 0);
	}
}

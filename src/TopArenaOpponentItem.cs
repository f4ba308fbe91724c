/*
 * Shows one arena opponent row by reading the entry at its index from the TopArenaManager opponent
 * list into the labels and avatar. It opens a detail popup on an avatar click and passes fight
 * clicks to the callback given to ShowAs, which sets the index and must run first.
 */
using System;
using UnityEngine;

public class TopArenaOpponentItem : MonoBehaviour
{
	[HideInInspector]
	public int index = -1;
	public UISprite sprAvatar;
	public UILabel lblLevel;
	public UILabel lblPlayerName;
	public UILabel lblPower;
	public UILabel lblRank;
	public UILabel lblWinCount;
	private OnClickItem onClick;
	public void ShowAs(int index, OnClickItem onClick)
	{
		this.index = index;
		this.onClick = onClick;
		this.FreshUI();
	}
	public void FreshUI()
	{
		// Also skips when the list has shrunk below the index, for example index 5 when there are
		// 5 entries.
		if (this.index == -1 || this.index >= Singleton<TopArenaManager>.Instance.oppoentInfos.Count)
		{
			return;
		}
		TOP_RANK_DETAIL_INFO info = Singleton<TopArenaManager>.Instance.oppoentInfos[this.index];
		this.lblPlayerName.text = StringUtility.UTF8BytesToString(ref info.name);
		this.lblLevel.text = info.level.ToString();
		HeroGenerator.SetHeroAvatarSprite(ref this.sprAvatar, (int)info.IconID);
		this.lblPower.text = info.TotalPower().ToString();
		this.lblRank.text = info.rank.ToString();
		this.lblWinCount.text = info.winCount.ToString();
	}
	public void OnClickAvatar()
	{
		// Reads the list again at click time, so the popup shows whatever entry is currently at
		// this index.
		TOP_RANK_DETAIL_INFO info = Singleton<TopArenaManager>.Instance.oppoentInfos[this.index];
		Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_TopArenaPlayerDetail, new TopArenaPlayerDetailParam(info.rank, info), false);
	}
	public void OnClickFight()
	{
		if (this.onClick != null)
		{
			// Passes this item so the handler can read its index.
			this.onClick(this);
		}
	}
}

/*
 * Lets the player pick one guild logo from a grid. On confirm it announces the choice through the
 * game event system, where GuildMNGConSetting listens for the logo-changing event and sends the
 * new logo to the server.
 */
using UnityEngine;

public class GuildLogoPopup : PopupBase
{
	public GameObject itemPrefab;
	
	public UIGrid grid;
	
	private GuildLogoItem selectedItem = null;
	
	public GuildLogoPopup() : base(PopupTypes.ePT_GuildLogo) {}
	
	// Use this for initialization
	void Awake ()
	{
		GuildManagePopup popup = Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_GuildManage) as GuildManagePopup;
		// Builds logo items numbered 1 and 2, named "LogoItem_01" and "LogoItem_02", and wires
		// each one to itemClick.
		for (uint i = 1; i <= 2; ++i)
		{
			GameObject obj = NGUITools.AddChild(grid.gameObject, itemPrefab);
			GuildLogoItem item = obj.GetComponent<GuildLogoItem>();
			obj.name = string.Format("LogoItem_{0:D2}", i);
			item.showAs(i);
			item.eventListener.onClick = itemClick;
		}
		refreshGridPosition();
	}
	
	private void refreshGridPosition()
	{
		grid.Reposition();
		UIScrollView scroll = NGUITools.FindInParents<UIScrollView>(grid.gameObject);			
		scroll.ResetPosition();
	}
	
	public void itemClick(GameObject obj)
	{
		GuildLogoItem newClick = obj.GetComponent<GuildLogoItem>();
		if (newClick == null)
		{
			return;
		}
		
		if (selectedItem != null)
		{
			selectedItem.check(false);
		}
		
		// Clicking the item that is already selected clears the selection and leaves it unchecked;
		// clicking another item makes that one the selection.
		if (selectedItem != newClick)
		{
			selectedItem = newClick;
			selectedItem.check(true);
		}
		else
		{
			selectedItem = null;	
		}
		
		
	}
	
	public void OnConfirm()
	{
		// With nothing selected, confirming sends no event.
		if (selectedItem != null)
		{
			GuildLogoChangedParam param = new GuildLogoChangedParam(selectedItem.ID);
			Singleton<GMEventSystem>.Instance.PushEvent(GAME_EVENT_ID.GE_GUILD_LOGO_CHANGED, param);
			Singleton<GMEventSystem>.Instance.PushEvent(GAME_EVENT_ID.GE_GUILD_LOGO_CHANGING, param);
		}
	}
}

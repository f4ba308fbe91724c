/*
 * Server picker popup: Refresh labels up to four tabs with ranges of ten from the size of ssGame's
 * server list, creates one list item per server, then calls OnTabClicked to show only items whose
 * ServerID lies in the active tab's range. A "recent" entry is filled from the server ID saved in
 * PlayerPrefs under the account name. Choosing a list item or the recent entry sets
 * VariableSystem.CurServerID, fires the "onConfirm" delegate and closes the popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIServerList : PopupBase {
	public UISprite spriteTitle;
    public UIGrid grid;
	public UIScrollView itemScrollView;
    public GameObject itemPrefab;
	public GameObject tabMyServer;
	public GameObject tab0;
	public GameObject tab1;
	public GameObject tab2;
	public GameObject tab3;
	public UILabel lbl0;
	public UILabel lbl1;
	public UILabel lbl2;
	public UILabel lbl3;
	public UILabel lblSel0;
	public UILabel lblSel1;
	public UILabel lblSel2;
	public UILabel lblSel3;
	public GameObject containerScroll;
	public GameObject containerRecentServer;
    public ServerListItem recentServer;

	/// <summary>
	/// Filled by Refresh in the order the items are created; OnTabClicked filters these items.
	/// </summary>
	private List<ServerListItem> allList = new List<ServerListItem>();

	public UIServerList() : base(PopupTypes.ePT_ServerList) {}

    public override void init(PopupParam param) {
        Refresh();
    }

    public void Refresh() {
		spriteTitle.MakePixelPerfect();
        Dictionary<uint, RESINFO.ServerStatusListData> serverList = ssGame.Instance.m_ServerStatusList;
        int totalCount = serverList.Count;
        // Number of ten-server pages; for 35 servers ceil(3.5) = 4. Each labelled tab uses one
        // page and decrements this, so tab0 gets 31-35, tab1 21-30, tab2 11-20 and tab3 1-10.
        int currTabIndex = Mathf.CeilToInt(totalCount / 10.0f);
        int startIndex = 0;
        int endIndex = 0;
        string formatText = Localization.Get("UI_SERVER_FORMAT_TEXT");
        if (currTabIndex > 0) {
            startIndex = (currTabIndex - 1) * 10 + 1;
            endIndex = totalCount;
            lbl0.text = string.Format(formatText, startIndex, endIndex);
            lblSel0.text = string.Format(formatText, startIndex, endIndex);
            --currTabIndex;
        } else {
            lbl0.text = string.Format(formatText, 1, 10);
            lblSel0.text = string.Format(formatText, 1, 10);
        }

        if (currTabIndex > 0) {
            startIndex = (currTabIndex - 1) * 10 + 1;
            endIndex = currTabIndex * 10 ;
            lbl1.text = string.Format(formatText, startIndex, endIndex);
            lblSel1.text = string.Format(formatText, startIndex, endIndex);
            --currTabIndex;
        } else {
            tab1.transform.parent.gameObject.SetActive(false);
        }

        if (currTabIndex > 0) {
            startIndex = (currTabIndex - 1) * 10 + 1;
            endIndex = currTabIndex * 10 ;
            lbl2.text = string.Format(formatText, startIndex, endIndex);
            lblSel2.text = string.Format(formatText, startIndex, endIndex);
            --currTabIndex;
        } else {
            tab2.transform.parent.gameObject.SetActive(false);
        }

        if (currTabIndex > 0) {
            startIndex = (currTabIndex - 1) * 10 + 1;
            endIndex = currTabIndex * 10 ;
            lbl3.text = string.Format(formatText, startIndex, endIndex);
            lblSel3.text = string.Format(formatText, startIndex, endIndex);
            --currTabIndex;
        } else {
            tab3.transform.parent.gameObject.SetActive(false);
        }

        List<KeyValuePair<uint, RESINFO.ServerStatusListData>> all = new List<KeyValuePair<uint, RESINFO.ServerStatusListData>>();
		foreach(KeyValuePair<uint, RESINFO.ServerStatusListData> pair in serverList) {
			all.Add(pair);
		}
		// Items are created in the reverse of the dictionary's enumeration order.
		all.Reverse();
		
		foreach(KeyValuePair<uint, RESINFO.ServerStatusListData> pair in all) {
            uint c_serverID = pair.Key;
            RESINFO.ServerStatusListData serverData = pair.Value;
            GameObject item = NGUITools.AddChild(grid.gameObject, itemPrefab);
            ServerListItem listItem = item.GetComponent<ServerListItem>();
            listItem.initWithServerListData(serverData);
            listItem.onClick = serverListItemClicked;
			allList.Add(listItem);
        }
		// Applies the active tab's filter to the items just created.
		OnTabClicked();

		string key = string.Format("ServerID:{0}", VariableSystem.str_account_name);
		uint serverID = (uint)PlayerPrefs.GetInt(key, 0);
		// Visibility depends on CurServerID being set, but the entry shows the ID saved in
		// PlayerPrefs, and only if ssGame has info for it.
		if (VariableSystem.CurServerID == 0) {
			recentServer.gameObject.SetActive(false);
		} else {
			RESINFO.ServerStatusListData serverData = ssGame.Instance.GetServerInfo(serverID);
			if (serverData == null) {
				recentServer.gameObject.SetActive(false);
			} else {
				recentServer.gameObject.SetActive(true);
        		recentServer.initWithServerListData(serverData);
			}
		}
    }

    public void serverListItemClicked(ServerListItem serverItem) {
        int serverID = serverItem.ServerID;
        RESINFO.ServerStatusListData serverData = ssGame.Instance.GetServerInfo((uint)serverID);
        // An ID with no server info does nothing and leaves the popup open.
        if (serverData != null) {
            VariableSystem.CurServerID = (uint)serverID;
            triggerDelegate("onConfirm");
            Singleton<PopupManager>.Instance.CloseCurrentPopup();
        }
    }

	public void OnTabClicked() {
		// The "my server" tab swaps the scroll list for the recent-server container.
		if (tabMyServer.activeSelf) {
			containerScroll.SetActive(false);
			containerRecentServer.SetActive(true);
		} else {
			containerScroll.SetActive(true);
			containerRecentServer.SetActive(false);
		}
		int totalCount = allList.Count;
		int currTabIndex = Mathf.CeilToInt(totalCount / 10.0f);
		int startIndex = 0;
		int endIndex = 0;
		// Ranges mirror Refresh's labels; for 35 items tab0 covers 31 to 36 and tab1 covers 21 to
		// 30. The range is compared with each item's ServerID, not with its list position.
		if (currTabIndex > 0) {
			if (tab0.activeSelf) {
				startIndex = (currTabIndex - 1) * 10 + 1;
				endIndex = totalCount + 1;
			} else if (tab1.activeSelf) {
				startIndex = (currTabIndex - 2) * 10 + 1;
				endIndex = (currTabIndex - 1) * 10;
			} else if (tab2.activeSelf) {
				startIndex = (currTabIndex - 3) * 10 + 1;
				endIndex = (currTabIndex - 2) * 10;
			} else if (tab3.activeSelf) {
				startIndex = (currTabIndex - 4) * 10 + 1;
				endIndex = (currTabIndex - 3) * 10;
			}
		}
		for (int i = 0; i < totalCount; ++i) {
			ServerListItem item = allList[i];
			if (item.ServerID >= startIndex && item.ServerID <= endIndex) {
				item.gameObject.SetActive(true);
			} else {
				item.gameObject.SetActive(false);
			}
		}
		grid.Reposition();
		UIScrollView scrollView = NGUITools.FindInParents<UIScrollView>(grid.gameObject);
		// Reposition lays out only the items still active, then the scroll view found above the
		// grid is reset to its start.
		scrollView.ResetPosition();
	}

    public void OnClose() {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }

	public void OnRecentServerClicked() {
		int serverID = recentServer.ServerID;
        RESINFO.ServerStatusListData serverData = ssGame.Instance.GetServerInfo((uint)serverID);
        if (serverData != null) {
            VariableSystem.CurServerID = (uint)serverID;
            triggerDelegate("onConfirm");
            Singleton<PopupManager>.Instance.CloseCurrentPopup();
        }
	}
}

using UnityEngine;

/// <summary>
/// One server row of the server list: its name and state from the server table; a click hands
/// the row to the list.
/// </summary>
public class ServerListItem : MonoBehaviour
{
    public UILabel lblName;
    public UISprite sprStatus;
    [HideInInspector]
    public int ServerID;
    [HideInInspector]
    public ServerListItemDelegate onClick;

    public void initWithServerListData(RESINFO.ServerStatusListData data)
    {
        ServerID = data.iID;
        lblName.text = StringUtility.UTF8BytesToString(ref data.szServerName);
        sprStatus.spriteName = "ServerStatus_" + data.iServerStatus;
    }

    void OnClick()
    {
        if (onClick != null)
        {
            onClick(this);
        }
    }
}

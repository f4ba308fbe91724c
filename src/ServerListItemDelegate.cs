/// <summary>
/// Click on one row of the server list.
/// </summary>
public delegate void ServerListItemDelegate(ServerListItem item);

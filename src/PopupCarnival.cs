/*
 * Parameter holders: an event carrying a carnival task id, and a popup flag marking the main
 * carnival.
 */
using UnityEngine;

public class EventCarnivalParam : EventParam
{
	public int taskID;
    public EventCarnivalParam(int id)
    {
        taskID = id;
    }
}

public class PopupCarnivalParam : PopupParam
{
	public bool isMainCarnival;
	
	public PopupCarnivalParam(bool isMain)
	{
		isMainCarnival = isMain;
	}
}

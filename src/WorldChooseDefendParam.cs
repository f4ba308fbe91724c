/*
 * Bundles the arguments for a defend-choice popup: the defend type, tile index, preselected IDs,
 * upper and lower selection counts, and a callback. The list is kept as passed, not copied.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldChooseDefendParam : PopupParam
{
	public WorldDefendType type;
	public int tileIndex;
	public List<int> selectedIDList;
	public int limitNum;
	public int atleastNum;
	public PopupDelegate popupDelegate;

	public WorldChooseDefendParam(WorldDefendType defendType, int index, List<int> list, int limit, int atleast, PopupDelegate del)
	{
		type = defendType;
		tileIndex = index;
		selectedIDList = list;
		limitNum = limit;
		atleastNum = atleast;
		popupDelegate = del;
	}
}

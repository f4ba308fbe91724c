/*
 * Shows a popup for a hero profile passed in through a HeroPropertyParam. init stores that profile
 * and re-lays out the three grid and scroll-view pairs (Base, Atk and Def). OnExitClick first
 * closes any popups stacked above this one through PopupManager, then closes this popup once it is
 * the current one.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIHeroProperty : PopupBase
{
	public UIScrollView scrollViewBase;

	public UIGrid parentGridBase;

	public UIScrollView scrollViewAtk;

	public UIGrid parentGridAtk;

	public UIScrollView scrollViewDef;

	public UIGrid parentGridDef;

	public GameObject objPrefab;

	private HeroProfile heroProfile;

	private List<GameObject> baseItemList = new List<GameObject>();

	private List<GameObject> atkItemList = new List<GameObject>();

	private List<GameObject> defItemList = new List<GameObject>();

	public UIHeroProperty() : base(PopupTypes.ePT_HeroProperty)
	{
	}

	public override void init(PopupParam param)
	{
		// A null param leaves the popup as it was, keeping whatever profile it held before.
		if (param != null)
		{
			HeroPropertyParam heroPropertyParam = param as HeroPropertyParam;
			this.RefreshInfo(heroPropertyParam.heroProfile);
		}
	}

	private void RefreshInfo(HeroProfile profile)
	{
		this.heroProfile = profile;
		// Grids are repositioned before the scroll views reset, so each view resets against its
		// children's new layout.
		this.parentGridBase.Reposition();
		this.parentGridAtk.Reposition();
		this.parentGridDef.Reposition();
		this.scrollViewBase.ResetPosition();
		this.scrollViewAtk.ResetPosition();
		this.scrollViewDef.ResetPosition();
	}

	private void AddHeroProperty(HeroAttrType attrType, GameObject parentObj, List<GameObject> objList)
	{
		GameObject row = NGUITools.AddChild(parentObj, this.objPrefab);
		PropertyItem item = row.GetComponent<PropertyItem>();
		if (!item.SetContext(attrType, this.heroProfile))
		{
			row.SetActive(false);
		}
		objList.Add(row);
	}

	private void AddHeroProperty(string propName, float propValue, GameObject parentObj, List<GameObject> objList)
	{
		GameObject row = NGUITools.AddChild(parentObj, this.objPrefab);
		PropertyItem item = row.GetComponent<PropertyItem>();
		item.SetContext(propName, propValue);
		objList.Add(row);
	}

	public void OnExitClick()
	{
		// If another popup is on top, popups are closed back down to this one, so the next check
		// finds it current.
		if (Singleton<PopupManager>.Instance.getCurrentPopup().getType() != PopupTypes.ePT_HeroProperty)
		{
			Singleton<PopupManager>.Instance.ClosePopupTo(PopupTypes.ePT_HeroProperty);
		}
		// Checked again because the close above changes the current popup, and then the hero
		// property popup itself is closed.
		if (Singleton<PopupManager>.Instance.getCurrentPopup().getType() == PopupTypes.ePT_HeroProperty)
		{
			Singleton<PopupManager>.Instance.CloseCurrentPopup();
		}
	}
}

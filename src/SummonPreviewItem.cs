/*
 * Preview tile that shows either an equipment item or a hero avatar with its localized name, and
 * reports clicks through onClick with itself as the argument.
 */
using System;
using UnityEngine;

public class SummonPreviewItem : MonoBehaviour
{
    public GameObject equipItemPrefab;
    public GameObject heroPrefab;
    public GameObject objContainer;
    public UILabel lblName;
    [HideInInspector]
    public int objID;
    [HideInInspector]
    public SummonPreviewItemDelegate onClick = null;
    [HideInInspector]
    public bool isHero = false;

	public void InitByItem(int itemId)
	{
        objID = itemId;
		GameObject go = NGUITools.AddChild(objContainer, equipItemPrefab);
		EquipItem item = go.GetComponent<EquipItem>();
		item.initWithItemData(itemId, 0);

        RESINFO.ItemData data = Singleton<ProfileHelper>.Instance.getItemData(itemId);
		String name = Localization.Get(StringUtility.UTF8BytesToString(ref data.szName));
		lblName.text = name;
	}

	public void InitByHero(int heroId)
    {
        objID = heroId;
        isHero = true;
		GameObject go = NGUITools.AddChild(objContainer, heroPrefab);
		Avatar avatar = go.GetComponent<Avatar>();

        // Hero ids pack a character id in all but the last digit and an index in the last digit.
        // For example, 73 gives character 7 and index 3, and the name key HeroName_ID_07 because
        // D2 pads to two digits.
        int characterID = heroId/10;
        int index = heroId % 10;
		AvatarData data = new AvatarData(characterID, 1, 0, index);
		avatar.showAs(data);

        string idPrefix = string.Format("HeroName_ID_{0:D2}", characterID);
        lblName.text = Localization.Get(idPrefix);

        objContainer.transform.localScale = new Vector3(0.85f, 0.85f, 1);
	}

    public void OnClick()
    {
        if (onClick != null)
        {
            onClick(this);
        }
    }
}

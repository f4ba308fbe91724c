using UnityEngine;

/// <summary>
/// An item (or hero) icon with its count; tapping it runs onClick. tipType and tipID tell what the
/// item-info tip shows for it (3 = item, 5 = hero, 0 = none).
/// </summary>
public class EquipItem : MonoBehaviour
{
    public UISprite sprEquip;
    public UISprite sprAvatar;
    public UILabel lblCount;
    public EquipItemDelegate onClick;

    [HideInInspector]
    public int itemId;
    [HideInInspector]
    public int tipType;
    [HideInInspector]
    public int tipID;

    /// <summary>The item's icon from the item table; a count of 0 shows no count.</summary>
    public void initWithItemData(int id, int count)
    {
        itemId = id;
        tipType = (int)ENUM_REWARD_TYPE.REWARD_TYPE_ITEM;
        tipID = id;
        RESINFO.ItemData data = Singleton<ProfileHelper>.Instance.getItemData(id);
        if (sprEquip != null)
        {
            sprEquip.gameObject.SetActive(true);
            sprEquip.spriteName = data != null ? StringUtility.UTF8BytesToString(ref data.szIconPath) : "Item_" + id;
        }
        if (sprAvatar != null)
            sprAvatar.gameObject.SetActive(false);
        ShowCount(count);
    }

    public void initWithItemInfo(DROP_ITEM item)
    {
        initWithItemData((int)item.m_ItemIndex, item.m_ItemCount);
    }

    /// <summary>A hero reward shows the hero's avatar; any other reward shows the item.</summary>
    public void initWithRewardData(REWARD_ITEM reward)
    {
        if (reward.m_RewardType == (uint)ENUM_REWARD_TYPE.REWARD_TYPE_HERO)
        {
            itemId = (int)reward.m_RewardId;
            tipType = (int)ENUM_REWARD_TYPE.REWARD_TYPE_HERO;
            tipID = itemId;
            HeroGenerator.SetHeroAvatarSprite(ref sprAvatar, itemId);
            if (sprAvatar != null)
                sprAvatar.gameObject.SetActive(true);
            if (sprEquip != null)
                sprEquip.gameObject.SetActive(false);
            ShowCount((int)reward.m_RewardNum);
        }
        else
        {
            initWithItemData((int)reward.m_RewardId, (int)reward.m_RewardNum);
        }
    }

    void ShowCount(int count)
    {
        if (lblCount == null)
            return;
        lblCount.gameObject.SetActive(count > 0);
        lblCount.text = count.ToString();
    }

    void OnClick()
    {
        if (onClick != null)
            onClick(this);
    }
}

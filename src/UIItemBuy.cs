/*
 * Shows one store item in a purchase popup and sends the buy request to the server. init reads the
 * StoreItem from an ItemBuyParam, looks up the item's data, and picks the icon, frame, property
 * panel and compound-requirement text by item type. It also works out the discounted price and
 * shows the matching currency icon. OnBuyConfirm runs a bag-space check, and its callback
 * confirmItemClicked sends a shop action packet and opens a network loading overlay.
 * GameResponseBuyItem closes the overlay, updates the shop list in CDataPool from the reply,
 * refreshes buyItem and closes the popup, so buyItem must be set by init before any of these run.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIItemBuy : PopupBase
{
    /// <summary>
    /// Set only in init; OnBuyConfirm, confirmItemClicked and GameResponseBuyItem all read it, so
    /// they rely on init having received a store item.
    /// </summary>
    private StoreItem buyItem;
    public UISprite sprEquip;
    public UISprite sprAvatar;
    public UITexture texSoulStoneMask;
    public UISprite equipFrame;
    public UISprite soulStoneFrame;
    public UILabel lblOwnNum;
    public UILabel lblName;
    public UILabel lblPrice;
    public UILabel lblDesc;
    public UILabel lblCompoundDesc;
    public GameObject lblBGObj;

    /// <summary>
    /// Currency icons: init hides all of them, then shows at most one that matches the item's
    /// priceType; a price type outside the listed cases leaves every icon hidden.
    /// </summary>
    public UISprite sprGold;
    public UISprite sprDiamond;
    public UISprite sprMobaGold;
    public UISprite sprBloodGold;
    public UISprite sprArenaGold;
    public UISprite sprTopArenaGold;
    public UISprite sprContestGold;
    public UISprite sprClanGold;

    // property
    public GameObject propertyObj;
    public UILabel propertyLable;

    public UIItemBuy()
        : base(PopupTypes.ePT_ItemBuy)
    {

    }

    private void Awake()
    {

    }
	// Use this for initialization
	public override void init (PopupParam param)
    {
		// If param is null, is not an ItemBuyParam, or carries no store item, nothing below runs
		// and every widget keeps whatever state it already had.
		if( param != null )
        {
            ItemBuyParam buyParam = param as ItemBuyParam;
            if (buyParam != null )
            {
                buyItem = buyParam.storeItem;
                if (buyItem != null)
                {                    
                    int itemId = buyItem.itemID;

                    // The record's iType picks the display branch below, and its iQuality names
                    // the frame sprite.
                    RESINFO.ItemData item = Singleton<ProfileHelper>.Instance.getItemData(itemId);

                    // pro obj
                    propertyObj.SetActive( false );

                    // bg label
                    lblBGObj.SetActive(true);

                    // Before this switch the property panel is hidden and the background label is
                    // shown; only the Equip and Gem branches reverse both. Any item type not
                    // listed here skips all icon setup.
                    switch ((ItemType)item.iType)
                    {
                        case ItemType.eIT_SoulStone:
                            // Soul stone item ids map to hero ids by subtracting 3000, so item
                            // 3012 shows hero 12's avatar; the compound lookup further down uses
                            // the same offset.
                            int mobaId = itemId - 3000;
                            HeroGenerator.SetHeroAvatarSprite(ref sprAvatar, mobaId);
                            sprAvatar.gameObject.SetActive(true);
                            texSoulStoneMask.gameObject.SetActive(true);
                            soulStoneFrame.gameObject.SetActive(true);

                            sprEquip.gameObject.SetActive(false);
                            equipFrame.gameObject.SetActive(false);
                            break;
                        case ItemType.eIT_Equip:
                            sprEquip.spriteName = "Equip_" + itemId.ToString();
                            sprAvatar.gameObject.SetActive(false);
                            texSoulStoneMask.gameObject.SetActive(false);
                            soulStoneFrame.gameObject.SetActive(false);

                            // The frame sprite name comes from quality, so quality 3 gives
                            // "Goods_3".
                            equipFrame.spriteName = "Goods_" + item.iQuality;

                            // pro obj
                            propertyObj.SetActive(true);
                            // Equipment shows its stat text, built by UIBag from the same item
                            // record.
                            propertyLable.text = UIBag.getEquipProperty( item );

                            // bg label
                            lblBGObj.SetActive(false);
                            break;
                        case ItemType.eIT_Reel:
                            sprEquip.spriteName = "Fragment_" + itemId.ToString();
                            sprAvatar.gameObject.SetActive(false);
                            equipFrame.spriteName = "Goods_" + item.iQuality;
                            texSoulStoneMask.gameObject.SetActive(false);
                            soulStoneFrame.gameObject.SetActive(false);
                            break;
                        case ItemType.eIT_Consumption:
                            sprEquip.spriteName = "Item_" + itemId.ToString();
                            sprAvatar.gameObject.SetActive(false);
                            equipFrame.gameObject.SetActive(true);
                            equipFrame.spriteName = "Goods_" + item.iQuality.ToString();
                            texSoulStoneMask.gameObject.SetActive(false);
                            soulStoneFrame.gameObject.SetActive(false);
                            break;
                        case ItemType.eIT_EquipPiece:
                            // Subtracting FRAGMENT_START from a piece id gives the id of the whole
                            // equipment, whose icon is reused here. The frame is "piece" plus
                            // quality minus one, so quality 2 gives "piece1".
                            sprEquip.spriteName = "Equip_" + (itemId - GameDefine.FRAGMENT_START).ToString();                     
                            sprAvatar.gameObject.SetActive(false);
                            equipFrame.gameObject.SetActive(true);
                            equipFrame.spriteName = "piece" + (item.iQuality - 1);

                            texSoulStoneMask.gameObject.SetActive(true);
                            soulStoneFrame.gameObject.SetActive(false);
                            break;
                        case ItemType.eIT_ReelPiece:
                            sprAvatar.gameObject.SetActive(false);
                      
                            sprEquip.spriteName = "Fragment_" + (itemId - GameDefine.FRAGMENT_START).ToString();
                            equipFrame.gameObject.SetActive(true);
                            equipFrame.spriteName = "piece" + (item.iQuality - 1).ToString();

                            texSoulStoneMask.gameObject.SetActive(true);
                            // Only reel pieces resize the mask, to 94 by 94; equipment pieces keep
                            // the mask at its current size.
                            texSoulStoneMask.SetDimensions(94, 94);
                            soulStoneFrame.gameObject.SetActive(false);
                            break;
                        case ItemType.eIT_Gem:
                            sprEquip.spriteName = "Equip_" + itemId.ToString();
                            sprAvatar.gameObject.SetActive(false);
                            equipFrame.gameObject.SetActive(true);
                            equipFrame.spriteName = "Goods_" + item.iQuality.ToString();
                            texSoulStoneMask.gameObject.SetActive(false);
                            soulStoneFrame.gameObject.SetActive(false);

                            // pro obj
                            propertyObj.SetActive(true);
                            propertyLable.text = UIBag.getEquipProperty(item);

                            // bg label
                            lblBGObj.SetActive(false);
                            break;
                    }

                    string itemName = Localization.Get("ItemName_" + itemId.ToString());
                    lblName.text = itemName;

                    // ownNum stays 0 when the bag has no entry for this id, and it is also used
                    // later in the compound requirement text.
                    ITEM_INFO bagItem = CDataPool.GetMe().UserBag_GetItemByID(itemId);
                    int ownNum = 0;
                    if( bagItem != null)
                    {
                        ownNum = bagItem.m_Count;
                        lblOwnNum.text = bagItem.m_Count.ToString();
                    }
                    else
                    {
                        lblOwnNum.text = "0";
                    }

                    int price = buyItem.itemPrice;
                    // The discount is in tenths, and 0 and 10 both mean full price. For example,
                    // price 200 with discount 8 gives 200 * 8 / 10.0 = 160. The int cast
                    // truncates, so 99 with discount 7 gives 69.3 and then 69.
                    if (buyItem.itemDiscount != 10 && buyItem.itemDiscount != 0)
                    {
                        price = (int)(price * buyItem.itemDiscount / 10.0f);
                    }
                    lblPrice.text = price.ToString();

                    string desc = Localization.Get("ItemDesc_ID_"+itemId.ToString());
                    lblDesc.text = desc;

                    sprGold.gameObject.SetActive(false);
                    sprDiamond.gameObject.SetActive(false);
                    sprMobaGold.gameObject.SetActive(false);
                    sprBloodGold.gameObject.SetActive(false);
                    sprArenaGold.gameObject.SetActive(false);
                    sprTopArenaGold.gameObject.SetActive(false);
                    sprContestGold.gameObject.SetActive(false);
                    sprClanGold.gameObject.SetActive(false);

                    // priceType is stored as a number and cast to CURRENCY_TYPE to choose which
                    // icon to show.
                    switch( (CURRENCY_TYPE)buyItem.priceType )
                    {
                        case CURRENCY_TYPE.TYPE_CURRENCY_MONEY:
                            sprGold.gameObject.SetActive(true);
                            break;
                        case CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND:
                            sprDiamond.gameObject.SetActive(true);
                            break;
                        case CURRENCY_TYPE.TYPE_CURRENCY_MOBA:
                            sprMobaGold.gameObject.SetActive(true);
                            break;
                        case CURRENCY_TYPE.TYPE_CURRENCY_BLOOD:
                            sprBloodGold.gameObject.SetActive(true);
                            break;
                        case CURRENCY_TYPE.TYPE_CURRENCY_ARENA:
                            sprArenaGold.gameObject.SetActive(true);
                            break;
                        case CURRENCY_TYPE.TYPE_CURRENCY_TOPARENA:
                            sprTopArenaGold.gameObject.SetActive(true);
                            break;
                         case CURRENCY_TYPE.TYPE_CURRENCY_CONTEST:
                            sprContestGold.gameObject.SetActive(true);
                            break;
                        case CURRENCY_TYPE.TYPE_CURRENCY_CLAN:
                            sprClanGold.gameObject.SetActive(true);
                            break;
                    }

                    // Only consumables, reel pieces and soul stones show how many are needed to
                    // compound. The count falls back to 20 when no lookup below replaces it.
                    if( item.iType == (int)ItemType.eIT_Consumption || item.iType == (int)ItemType.eIT_ReelPiece || item.iType == (int)ItemType.eIT_SoulStone )
                    {   
                        lblCompoundDesc.gameObject.SetActive(true);

                        int requirenum = 20;
                        string desStr;

                        if( item.iType == (int)ItemType.eIT_Consumption || item.iType == (int)ItemType.eIT_ReelPiece)
                        {
                            // Consumables also go through the FRAGMENT_START subtraction here, not
                            // only reel pieces.
                            int fragId = itemId - GameDefine.FRAGMENT_START;
                            ExchangeEquips exEquip = new ExchangeEquips(fragId);
                            bool bRet = Singleton<ProfileHelper>.Instance.GetCompoundInfo(ref exEquip);
                            // The first entry of equipNum becomes the requirement when the lookup
                            // reports success or fills in at least one equipment id.
                            if (bRet || exEquip.equipId.Count > 0)
                            {
                                requirenum = exEquip.equipNum[0];
                            }
                        }
                        else if( item.iType == (int)ItemType.eIT_SoulStone )
                        {
                            int heroId = itemId - 3000;
                            Dictionary<int, int> soulCompoud = Singleton<ProfileHelper>.Instance.GetSummonSouls(heroId);

                            if( soulCompoud.Count > 0 )
                            {
                                // After this loop requirenum holds the key of the last pair
                                // enumerated. The key, not the value, is taken as the required
                                // count.
                                foreach (KeyValuePair<int, int> p in soulCompoud)
                                {
                                    requirenum = p.Key;
                                }
                            }
                        }

                        // The localized template gets the owned count first and the required count
                        // second.
                        desStr = string.Format(Localization.Get("COMPOUND_REQUIREMENT"), ownNum, requirenum);
                        lblCompoundDesc.text = desStr;
                    }
                    else
                    {
                        lblCompoundDesc.gameObject.SetActive(false);
                    }
                }                
            }
        }
	}

    public void OnBack()
    {
        // Closes whichever popup PopupManager holds as current and sends nothing to the server.
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }

    public void OnBuyConfirm()
    {
        // The purchase is wrapped as a one-entry reward list so the shared bag-full check can
        // inspect it. confirmItemClicked is passed as the callback that check may run.
        REWARD_ITEM rItem = new REWARD_ITEM(3, buyItem.itemID, buyItem.itemCount);
        List<REWARD_ITEM> lstItem = new List<REWARD_ITEM>();
        lstItem.Add(rItem);
        GameUtil.CheckRewardBagFull(lstItem, confirmItemClicked);
    }

    void confirmItemClicked()
    {
        CGPlayerShopAction req = new CGPlayerShopAction();
        // The shop type and item position are cast to byte for the packet, so both must fit in 0
        // to 255. The reply is routed to GameResponseBuyItem.
        req.SetShopAction(2);
        req.SetShopType((byte)buyItem.shopType);
        req.SetItemPos((byte)buyItem.itemPos);
        NetManager.GetMe().SendCSPacket(req, GameResponseBuyItem);
        // The network loading overlay opens after the packet is sent, and GameResponseBuyItem is
        // where it gets released.
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }
    
    private void GameResponseBuyItem(CSMsgResult result, Packet msg)
    {
        // close loading
        MenuLoading.ReleaseObject();

        // The overlay has already been released at this point, whatever the result. On failure, or
        // on a reply that is not GCShopBuy, nothing else happens and this popup stays open.
        if (msg is GCShopBuy && result == CSMsgResult.Msg_Success)
        {
            GCShopBuy cgMsg = msg as GCShopBuy;
            uint pos = cgMsg.GetPos();
            byte shopType = cgMsg.GetShopType();
            uint newNum = cgMsg.GetNum();
            uint remainTimes = cgMsg.GetRemainTimes();
            uint itemPrice = cgMsg.GetPrice();

            // update remain times and item price.
            CDataPool.GetMe().ShopList_RefreshItemRemainTimes(shopType, pos, newNum, remainTimes, itemPrice);

            // The regular store popup is checked first, and the in-match store is tried only when
            // the regular one is not open.
            UIStore uiStore = null;
            PopupBase pBase = Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_Store);
            if( pBase != null )
            {
                uiStore = pBase.GetComponent<UIStore>();
            }
            else
            {
                // When no regular store popup is open, the in-match store's list is used if that
                // popup is open.
                pBase = Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_StoreInMoba);
                if (pBase != null)
                    uiStore = (pBase as UIStoreInMoba).storeItem;
            }

            // pos is cast to byte to look up the shop entry that was refreshed just above. That
            // entry is then copied into buyItem so it carries the server's new count, remaining
            // times and price.
            SHOP_ITEM shopItem = CDataPool.GetMe().ShopList_GetShopItem(shopType, (byte)pos);
            buyItem.initWithShopItem(shopItem);
                
            // The popup closes only after a successful purchase reply has been applied.
            Singleton<PopupManager>.Instance.CloseCurrentPopup();
        }
    }
}

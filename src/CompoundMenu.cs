/*
 * Displays one compound recipe and asks the server to compound it: the target item's name, icon
 * and gold cost, plus the owned and needed count for each material slot. refreshMenu stores the
 * recipe and calls setInfo, which rebuilds every label. buttonClick checks the cost result and the
 * batch size before AskCompoundToServer sends the packet. compound plays the effect, schedules its
 * hiding by name through Invoke, and refreshes both the owner popup and the current equipment
 * popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class CompoundMenu : MonoBehaviour 
{
    /// <summary>
    /// Set only by refreshMenu when the recipe's material count fits the slots; while the menu is
    /// hidden it keeps the previous recipe.
    /// </summary>
    public ExchangeEquips exchangeData = null;
	public UILabel equipName;
	public UISprite equipIcon;

	/// <summary>
	/// The slot arrays are indexed alike. itemIcon's length sets how many materials a recipe must
	/// have, and the two label arrays must be at least as long.
	/// </summary>
	public UISprite[] itemIcon;
	public UILabel[] itemHaveNum;
	public UILabel[] itemNeedNum;
    public UILabel compoundCost;
    public UIButton confirmButton;
    public UILabel lblButtonText;

    public GameObject compoundVfx;
    public CompoundPopup ownerPopup = null;

    private int golds_need = 0;

    public UILabel PieceLabelName;

	/// <summary>
	/// Rebuilt on each refresh, it maps a material ID to the amount its first slot needs, so later
	/// slots using the same material show only what is left over.
	/// </summary>
	private Dictionary<int, int> equipDics = new Dictionary<int, int>();


    public void refreshMenu(ExchangeEquips data)
	{
		if (data.equipId.Count == itemIcon.Length)
        {
            exchangeData = data;
			this.gameObject.SetActive(true);
			
			setInfo();
        }
		else
        {
			this.gameObject.SetActive(false);
        }
			
    }
    private void setInfo()
	{
        equipDics.Clear();
        equipName.text = Localization.Get("ItemName_" + exchangeData.equipSelfID);
        if (PieceLabelName != null)
        {
            PieceLabelName.text = Localization.Get("ItemName_" + exchangeData.equipSelfID);
        }

        RESINFO.ItemData baseData = Singleton<ProfileHelper>.Instance.getItemData(exchangeData.equipSelfID);
        
		UISprite sprite = equipIcon.transform.parent.GetComponent<UISprite>();
		Singleton<PlayerProfile>.Instance.EquipGoodsIcon(equipIcon, sprite, exchangeData.equipSelfID);

        Singleton<PlayerProfile>.Instance.GetItemCompoundGold(exchangeData.equipSelfID, ref golds_need);
        compoundCost.text = golds_need.ToString();

        bool canDirectCompound = Singleton<PlayerProfile>.Instance.CaItemCompoundDirectly(exchangeData.equipSelfID);
        bool isCompoundable = Singleton<PlayerProfile>.Instance.CanItemCompound(exchangeData.equipSelfID);

        lblButtonText.text = Localization.Get("UI_BUTTON_COMPOUND");


        // The fast-compound wording replaces the default when the item can be compounded but not
        // directly.
        if (!canDirectCompound && isCompoundable )
        {
            lblButtonText.text = Localization.Get("TEXT_FASTCOMPOUND");
        }

		for(int i = 0; i < itemIcon.Length; i++)
		{
            int selfID = exchangeData.equipId[i];
            int itemNum = Singleton<PlayerProfile>.Instance.getItemCount(selfID);
            int needNum = exchangeData.equipNum[i];

            // Example: 5 are owned, slot 0 needs 3 and slot 2 needs 4 of the same material. Slot 0
            // shows 5 against 3, and slot 2 shows 2 against 4 in red. Only the first slot's need
            // is reserved, and the shown count never drops below 0.
            if (equipDics.ContainsKey(selfID))
            {
                int reservedNum = equipDics[selfID];
                itemNum -= reservedNum;
                if (itemNum < 0)
                {
                    itemNum = 0;
                }
            }
            else
            {
                equipDics.Add(selfID, needNum);
            }

            itemHaveNum[i].text = itemNum.ToString();
            itemNeedNum[i].text = needNum.ToString();

            if (itemNum < needNum)
                itemHaveNum[i].color = Color.red;
            else
                itemHaveNum[i].color = new Color(82f / 255f, 43f / 255f, 6f / 255f);

            sprite = itemIcon[i].transform.parent.GetComponent<UISprite>();
            Singleton<PlayerProfile>.Instance.EquipGoodsIcon(itemIcon[i], sprite, selfID);
		}
    }
    public void buttonClick()
    {
        int cost = 0;
        // The return value decides whether the request is sent; cost is used only to pick the
        // refusal message.
        bool b = Singleton<PlayerProfile>.Instance.GetItemCompoundGold(exchangeData.equipSelfID, ref cost);

        // With the piece-compound popup open, the batch size in ssGameWorld must be at least 1
        // before anything is sent.
        if ((Singleton<PopupManager>.Instance.doesPopupExist(PopupTypes.ePT_PieceCompound) && ssGameWorld.Instance.compoundNumber < 1))
        {
            Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_ERROR_COMPOUND_NUMBER"));
            return;
        }

        if (b)
        {
            AskCompoundToServer(); 
        }
        else
        {
            if (Singleton<PlayerProfile>.Instance.getGold() < (uint)cost)
                Singleton<PromptManager>.Instance.showPrompt(Localization.Get("PROMPT_INFO_GOLDNOTENOUGH"));
            else
                Singleton<PromptManager>.Instance.showPrompt(Localization.Get("PROMPT_INFO_CANNOTCOMPOUND"));
        }
    }

    public void AskCompoundToServer()
    {
        CGExchangeAction sendmsg = new CGExchangeAction();
        sendmsg.SetID(exchangeData.equipSelfID);
        // This uses the same popup test as buttonClick: with the popup open the request carries
        // compoundNumber, otherwise a single compound.
        if (Singleton<PopupManager>.Instance.doesPopupExist(PopupTypes.ePT_PieceCompound))
        {
            sendmsg.SetCount(ssGameWorld.Instance.compoundNumber);
        }
        else
        {
            sendmsg.SetCount(1);
        }
        sendmsg.SetType(1);

        NetManager.GetMe().SendCSPacket(sendmsg, GCHandler.GameResponseCompound);
        MenuLoading.Create("", LoadingType.LoadingType_Network);
    }

    public void OnFinishPlayVFX()
    {
        compoundVfx.SetActive(false);
    }

    public void compound()
    {
        UISpriteAnimation sa = (UISpriteAnimation)compoundVfx.GetComponent("UISpriteAnimation");

        compoundVfx.SetActive(true);
        sa.ResetToBeginning();
        sa.Play();

        // The hide delay is the animation length plus half a second, so 12 frames at 24 fps hides
        // the effect after 1.5 s. OnFinishPlayVFX is called by name, so renaming it breaks this.
        float temp = 0.5f + (float)sa.frames / (float)sa.framesPerSecond;
        Invoke("OnFinishPlayVFX", temp);

		ownerPopup.setMenuAfterCompound();

		// Expects the popup on top to carry an EquipmentPopup, which is asked to refresh its slot
		// info with -1.
		EquipmentPopup equipPop = Singleton<PopupManager>.Instance.getCurrentPopup().gameObject.GetComponent<EquipmentPopup>();
		equipPop.refreshInfoCallback(HeroDetailRefreshState.eHDRS_SlotInfo, -1);
	}
}

/*
 * Tracks the result of one purchase at a time and forwards game events to analytics calls.
 * Purchase resets currentPayResult to Init, then OnPurchaseComplete or OnPurchaseFailed sets
 * Success or Failed. Game code polls PurchaseSuccess and PurchaseFailed and calls Reset to start
 * over. GetRegionPrice turns a dollar price into a display string, either from the fixed table
 * InitSdk fills or from product details passed to OnProductDetails. The helper lives on a single
 * named GameObject reached through Instance.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PinotSDKHelper : MonoBehaviour
{
    public enum PayResult
    {
        PayResult_Init = 0,
        PayResult_Success = 1,
        PayResult_Failed = 2,
        PayResult_Num
    }

    private bool sdkInit = false;
    private PayResult currentPayResult = PayResult.PayResult_Init;

    /// <summary>
    /// Keyed by float prices, so a lookup only hits when the float compares equal to a stored key.
    /// </summary>
    private Dictionary<float, string> priceToRmb = new Dictionary<float, string>();
    /// <summary>
    /// Keys are raw prices, or 499 and 1999 for month cards.
    /// </summary>
    private Dictionary<float, string> price2ProductId = new Dictionary<float, string>();
    /// <summary>
    /// Filled by OnProductDetails; maps product ids to the price strings received there.
    /// </summary>
    private Dictionary<string, string> productId2RegionPrice = new Dictionary<string, string>();

    private string gameOrderId = string.Empty;
    private string receiptCode = string.Empty;

	private static PinotSDKHelper instance = null;
	/// <summary>
	/// Finds the GameObject named PinotSDKHelper on first use, creating it and keeping it across
	/// scene loads when none exists, then adds the component if the object lacks one. An object
	/// found by name is not marked DontDestroyOnLoad here.
	/// </summary>
	public static PinotSDKHelper Instance
	{
		get
		{
            if ( instance == null ) 
            {
                GameObject GO = GameObject.Find("PinotSDKHelper");
			    if ( GO == null ) 
			    {
				    GO = new GameObject("PinotSDKHelper");
				    GameObject.DontDestroyOnLoad(GO);
			    }
                // An object that already carries the helper gives its component.
                instance = GO.GetComponent<PinotSDKHelper>();
                if ( instance == null )
                {
				    instance = GO.AddComponent<PinotSDKHelper>();
			    }
            }
            
			return instance;
		}
	}

    public string GameOrderId
    {
        get
        {
            return gameOrderId;
        }
        set
        {
            gameOrderId = value;
        }
    }

    public string ReceiptCode
    {
        get
        {
            return receiptCode;
        }
        set
        {
            receiptCode = value;
        }
    }

    /// <summary>
    /// Runs only once, because sdkInit is set before the flag checks; later calls do nothing even
    /// if the flags change. With PinotCnSDK on, it fills the table from dollar price to display
    /// string that GetRegionPrice reads.
    /// </summary>
    public void InitSdk()
    {
        if (!sdkInit)
        {
            sdkInit = true;;
            if (GameDefine.PinotCnSDK)
            {
                priceToRmb.Clear();
                priceToRmb.Add(4.99f, "￥25");
                priceToRmb.Add(19.99f, "￥98");
                priceToRmb.Add(0.99f, "￥6");
                priceToRmb.Add(9.99f, "￥88");
                priceToRmb.Add(29.99f, "￥198");
                priceToRmb.Add(49.99f, "￥328");
                priceToRmb.Add(99.99f, "￥648");
            }
            else if (GameDefine.RenRenSDK)
            {
            }
        }
    }

    public void Reset()
    {
        currentPayResult = PayResult.PayResult_Init;
    }



    public void Purchase(string orderID, float price, string productID, string productName)
    {
        gameOrderId = orderID;
        currentPayResult = PayResult.PayResult_Init;
    }

    /// <summary>
    /// Month cards use a fixed key: a price within 0.01 of 4.99 maps to 499, and any other price to
    /// 1999. Other purchases use the price itself as the key, and a missing key marks the purchase
    /// Failed at once.
    /// </summary>
    public void Purchase(string orderID, float price, bool isMonthCard)
    {
        gameOrderId = orderID; 
        currentPayResult = PayResult.PayResult_Init;

        float targetPrice = price;
        if (isMonthCard)
        {
            if (Mathf.Abs(price - 4.99f) <= 0.01f)
            {
                targetPrice = 499;
            }
            else
            {
                targetPrice = 1999;
            }
        }

        if (!price2ProductId.ContainsKey(targetPrice))
        {
            currentPayResult = PayResult.PayResult_Failed;
            return;
        }

        string productId = price2ProductId[targetPrice];
    }

    public bool PurchaseSuccess()
    {
        return currentPayResult == PayResult.PayResult_Success;
    }

    public bool PurchaseFailed()
    {
        return currentPayResult == PayResult.PayResult_Failed;
    }

    public void OnPurchaseComplete(string receiptCode)
    {
        this.receiptCode = receiptCode;
        currentPayResult = PayResult.PayResult_Success;
    }

    public void OnPurchaseFailed(string typeID)
    {
        currentPayResult = PayResult.PayResult_Failed;
    }

    /// <summary>
    /// The payload holds newline-separated lines alternating product id and price, and a trailing
    /// unpaired line is dropped. For example, "a\n$1\nb\n$2\nc" splits into 5 parts, count becomes
    /// 4, and the pairs are a→$1 and b→$2. Dictionary.Add throws on an id already stored, including
    /// one stored by an earlier call.
    /// </summary>
    public void OnProductDetails(string productDetails)
    {
        Debug.LogError("product details received:" + productDetails);
        if (productDetails == string.Empty)
        {
            return;
        }

        string[] itemDetail = productDetails.Split('\n');
        int count = itemDetail.Length;
        if (count % 2 != 0)
        {
            count--;
        }

        for (int i = 0; i < count; i += 2)
        {
            string productId = itemDetail[i];
            string regionPrice = itemDetail[i + 1];
            productId2RegionPrice.Add(productId, regionPrice);
        }
    }

    /// <summary>
    /// The analytics event and account update are sent only when the level rises from a non-zero
    /// level. The FB event at the end is logged on every call, with the new level as its value.
    /// </summary>
    public void OnLevelChange(int pre, int after)
    {
        if (after > pre && pre != 0)
        {
            string playerName = Singleton<PlayerProfile>.Instance.GetName();
            if (string.IsNullOrEmpty(playerName))
            {
                playerName = "Unknown";
            }
            RESINFO.ServerStatusListData serverInfo = ssGame.Instance.GetServerInfo(VariableSystem.CurServerID);

            // Fallback server label used when no server info is found for the current id.
            string gameServer = "封测1服";
            if (serverInfo != null)
            {
                gameServer = string.Format("{0}({1}区)", StringUtility.UTF8BytesToString(ref serverInfo.szServerName), serverInfo.iID.ToString());
            }
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("serverId", VariableSystem.CurServerID.ToString());
            parameters.Add("serverName", gameServer);
            parameters.Add("roleId", VariableSystem.User_GUID.ToString());
            parameters.Add("roleName", playerName);
            parameters.Add("roleLevel", after.ToString());
            PinotSDKHelper.Instance.TDOnEvent("2", parameters);

            string username = VariableSystem.str_account_name;
            TDGAAccount account = TDGAAccount.SetAccount(username);
            account.SetAccountType(AccountType.REGISTERED);
            account.SetLevel(after);
            account.SetGameServer(gameServer);
        }

        Dictionary<String, object> param = new Dictionary<string, object>();
        param["Level"] = after.ToString();
        FB.AppEvents.LogEvent("Levels Achieved", (float)after, param);
    }

    /// <summary>
    /// Records the account, its current level and the server label, built the same way as in
    /// OnLevelChange.
    /// </summary>
    public void OnLoginGame()
    {
        RESINFO.ServerStatusListData serverInfo = ssGame.Instance.GetServerInfo(VariableSystem.CurServerID);

        string gameServer = "封测1服";
        if (serverInfo != null)
        {
            gameServer = string.Format("{0}({1}区)", StringUtility.UTF8BytesToString(ref serverInfo.szServerName), serverInfo.iID.ToString());
        }
        UInt32 playerLevel = Singleton<PlayerProfile>.Instance.getLevel();
        string username = VariableSystem.str_account_name;
        TDGAAccount account = TDGAAccount.SetAccount(username);
        account.SetAccountType(AccountType.REGISTERED);
        account.SetLevel((int)playerLevel);
        account.SetGameServer(gameServer);
    }

    /// <summary>
    /// The TD methods pass their arguments unchanged to the analytics classes.
    /// </summary>
    public void TDOnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType)
    {
        TDGAVirtualCurrency.OnChargeRequest(orderId, iapId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType);
    }

    public void TDOnChargeSuccess(string orderId)
    {
        TDGAVirtualCurrency.OnChargeSuccess(orderId);
    }

    public void TDOnStart(string appKey, string channelId)
    {
        TalkingDataGA.OnStart(appKey, channelId);
    }

    public void TDOnEnd()
    {
        TalkingDataGA.OnEnd();
    }

    public void TDOnEvent(string eventId, Dictionary<string, object> parameters)
    {
        TalkingDataGA.OnEvent(eventId, parameters);
    }

    /// <summary>
    /// RenRen is tested first, so it takes precedence if both flags are set. Its path maps the
    /// price, with the same month-card keys as Purchase, to a product id and then to the received
    /// region price; a missing step at either lookup returns an empty string.
    /// </summary>
    public string GetRegionPrice(float price, bool monthCard)
    {
        if (GameDefine.RenRenSDK)
        {
            float targetPrice = price;
            if (monthCard)
            {
                //支付4.99入口改为加肥开卡1号激活
                //加肥开卡2号 19.99元
                if (Mathf.Abs(price - 4.99f) <= 0.01f)
                {
                    targetPrice = 499;
                }
                else
                {
                    targetPrice = 1999;
                }
            }

            if (!price2ProductId.ContainsKey(targetPrice))
            {
                return string.Empty;
            }

            string productId = price2ProductId[targetPrice];
            if (!productId2RegionPrice.ContainsKey(productId))
            {
                return string.Empty;
            }
            string price2 = productId2RegionPrice[productId];
            return price2;
        }
        else if (GameDefine.PinotCnSDK)
        {
            // Exact float key into the table InitSdk fills: 4.99f finds its entry, while 4.990001f
            // does not.
            float targetPrice = price;
            if (!priceToRmb.ContainsKey(targetPrice))
            {
                return string.Empty;
            }

            string price2 = priceToRmb[targetPrice];
            return price2;
        }
        else
        {
            return string.Empty;
        }
    }

    

    
}

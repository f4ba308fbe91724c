/*
 * Holds the client's cached game state in one pool reached through GetMe. That state is a 512-slot
 * bag array where a null slot is empty, up to ten shop lists stored at shop type minus one, a
 * dictionary of activity profiles keyed by activity ID, and the mail and world-log pools built
 * with the pool. Bag writes and removals tell RewardNotifyManager that item counts changed.
 * Activity updates can clear task data in the player's task profile when an activity's group
 * changes, and activity queries combine profile state with configuration from ProfileHelper. The
 * remaining classes are plain combat data holders: hurt information, its callback wrappers, damage
 * values and a set of hurt detail flags.
 */
using System.Collections.Generic;
using UnityEngine;

// 客户端数据统一放在这个class内
public class CDataPool
{
    protected CMailPool m_pMailPool;                        // 邮件信息池
    protected CWorldLogPool m_pWorldLogPool;                // 世界日志数据池

    /// <summary>
    /// Bag slots indexed 0 to 511; a null entry means the slot is empty, and each bag method checks
    /// the index against 512 before touching the array.
    /// </summary>
    private BagItemProfile[] m_vUserBag = new BagItemProfile[512];    //背包物品
    /// <summary>
    /// Shop lists indexed by shop type minus one, so shop types 1 to 10 map to entries 0 to 9; a
    /// null entry means no data for that shop.
    /// </summary>
    private ShopListProfile[] mVShopList = new ShopListProfile[10];                  //商店列表

    /// <summary>
    /// Shared instance returned by GetMe; it is assigned in the constructor rather than in GetMe.
    /// </summary>
    protected static CDataPool s_pMe;

    public CDataPool()
    {
        // Each construction overwrites the shared instance, so GetMe returns whichever pool was
        // built last.
        s_pMe = this;
        m_pMailPool = new CMailPool();
        m_pWorldLogPool = new CWorldLogPool();
    }

    public CMailPool GetMailPool()
    {
        return m_pMailPool;
    }
    public CWorldLogPool GetWorldLogPool()
    {
        return m_pWorldLogPool;
    }

    public static CDataPool GetMe()
    {
        // Nothing else creates the pool: the first caller does.
        if (s_pMe == null)
        {
            // The new object is not kept here because the constructor already stores itself in
            // s_pMe.
            new CDataPool();
        }
        return s_pMe;
    }


    // 设置一个背包物品, 如果ItemID=0, 则表示删除该物品, 如果nBagIndex越界, 则什么也不做,
    public void UserBag_SetItem(uint nBagIndex, _BAG_ITEM pItem)
    {
        if (nBagIndex < 0 || nBagIndex >= 512)		// 合法性检测
        {
            return;
        }

        // Clearing first raises one count-change notification, and the line after storing the new
        // item raises another, so listeners hear of a replacement twice.
        UserBag_DestroyItem(nBagIndex);

        // A fresh profile is built from the item's serial and then filled from the whole item, so
        // nothing from a previous occupant of the slot survives.
        m_vUserBag[nBagIndex] = new BagItemProfile(pItem.m_ItemID.m_Serial);
        m_vUserBag[nBagIndex].CopyItem(pItem);

        Singleton<RewardNotifyManager>.Instance.OnTtemCountChange();
    }
    // 清空背包
    public void UserBag_Clear()
    {
        // 清空每一个背包物品
        for (uint nIndex = 0; nIndex < 512; ++nIndex)
        {
            // Each slot goes through UserBag_DestroyItem, so a full clear raises 512
            // notifications, including for slots that were already empty.
            UserBag_DestroyItem(nIndex);
        }
    }

    // 删除背包物品, nIndex代表背包位置, nIndex越界不做任何操作
    public void UserBag_DestroyItem(uint nBagIndex)
    {
        if (nBagIndex < 0 || nBagIndex >= 512)			// nIndex合法性检测
        {
            return;
        }

        // Null marks the slot empty; counting and lookups skip null slots.
        m_vUserBag[nBagIndex] = null;

        Singleton<RewardNotifyManager>.Instance.OnTtemCountChange();
    }

    // 得到背包物品
    public ITEM_INFO UserBag_GetItem(int nBagIndex)
    {
        if (nBagIndex < 0 || nBagIndex >= 512)
        {
            return null;
        }
        if (m_vUserBag[nBagIndex] == null)
        {
            return null;
        }
        return m_vUserBag[nBagIndex].GetItemInfo();
    }

    public ITEM_INFO UserBag_GetItemByID( int ItemGUID )
    {
        int Index = 0;
        // The slot is found by matching the item's index value, not its ID; -1 comes back when
        // nothing matches and is turned into null below.
        Index = UserBag_GetItemIndexByID( ItemGUID );
        if ( Index < 0 || Index >= 512 )
        {
            return null;
        }

        return m_vUserBag[ Index ].GetItemInfo();
    }

    public int UserBag_GetItemIndexByID( int ItemGUID )
    {
        int Index = 0;
        // Linear scan that stops at the first match, so with duplicate values the lowest slot
        // wins.
        for ( ; Index <  512; ++Index)
        {
            if ( m_vUserBag[ Index ] != null && (uint)m_vUserBag[Index].GetItemIndex() == ItemGUID )
            {
                break;
            }
        }

        // Reaching 512 means the loop ran out without a break.
        if ( Index ==  512 )
        {
            return -1;
        }

        return Index;
    }

    // 得到背包物品数量
    public uint UserBag_GetItemCount()
    {
        uint uCount = 0;
        for (int i = 0; i < 512; ++i)
        {
            // A slot counts if it exists and has either a nonzero item ID or a nonzero count, so
            // an allocated slot with both zero is not counted.
            if (m_vUserBag[i] != null && (m_vUserBag[i].GetItemID() > 0 || m_vUserBag[i].GetItemCount() > 0))
            {
                ++uCount;
            }
        }

        return uCount;
    }

    public bool UserBag_IsAlmostFull()
    {
        bool bIsAlmostFull = false;

        for (int i = 0; i < 512; ++i)
        {
            BagItemProfile itemProfile = m_vUserBag[i];
            
            if (itemProfile == null)
            {
                continue;
            }

            // The stack limit comes from the item's configuration row looked up by its index;
            // items with no row are ignored.
            RESINFO.ItemData dbItem = Singleton<ProfileHelper>.Instance.getItemData((int)itemProfile.GetItemIndex());

            if (dbItem == null)
            {
                continue;
            }

            // Example: with a pile limit of 100 the threshold is 90, so a stack of 91 makes the
            // bag almost full while a stack of exactly 90 does not; the first such stack ends the
            // scan.
            if (itemProfile.GetItemCount() > dbItem.iPileNumber * 0.9f)
            {
                bIsAlmostFull = true;
                break;
            }
        }

        return bIsAlmostFull;
    }

    //返回商店物品总数
    public uint ShopList_GetItemCount(byte nShopType)
    {
        // Shop types are 1-based: type 1 reads entry 0 and type 10 reads entry 9; a shop never set
        // yields 0.
        if (mVShopList[nShopType - 1] == null)
        {
            return 0;
        }

        return mVShopList[nShopType - 1].GetShopNum();
    }
    //获取商店物品
    public SHOP_ITEM ShopList_GetShopItem(byte nShopType, byte nPos)
    {
        if (mVShopList[nShopType - 1] == null)
        {
            return null;
        }

        return mVShopList[nShopType - 1].GetShopItem(nPos);
    }
    //返回商店的刷新次数
    public uint ShopList_GetRefreshCount(byte nShopType)
    {
        if (mVShopList[nShopType - 1] == null)
        {
            return 0;
        }

        return mVShopList[nShopType - 1].GetResetCount();
    }
    //设置商店类型
    public void ShopList_SetShopProfile(ShopListProfile ShopProfile)
    {
        byte type = ShopProfile.GetShopType();
        // The profile supplies its own type, which picks the entry and replaces any list already
        // stored for that shop.
        mVShopList[type - 1] = ShopProfile;
    }
    //更新某项商品的剩余购买次数
    public void ShopList_RefreshItemRemainTimes(byte nShopType, uint nPos, uint nNum, uint nRemainTimes, uint nPrice)
    {
        if (mVShopList[nShopType - 1] == null)
        {
            return;
        }

        // Updates for a shop with no stored list are dropped silently.
        mVShopList[nShopType - 1].RefreshItemRemainTimes(nPos, nNum, nRemainTimes, nPrice);
    }
    //清除指定的商店数据
    public void ShopList_ClearShop(byte nShopType)
    {
        // After this, the getters for this shop report 0 or null until a new profile is set.
        mVShopList[nShopType - 1] = null;
    }

    #region 运营活动
    /// <summary>
    /// Activity profiles keyed by activity ID; entries persist across updates and are only dropped
    /// by Activity_DestroyItems.
    /// </summary>
    private Dictionary<int, ActivityProfile> mDicActivityProfile = new Dictionary<int, ActivityProfile>();

    public void Activity_SetItem(int activityId, int groupId, bool opened, int leftTime, uint finshedCount, uint awardInfo, uint extraParam, uint uid)
    {
        ActivityProfile profile = null;

        // An existing profile is updated in place, so anything else holding it sees the new
        // values.
        if (mDicActivityProfile.ContainsKey(activityId))
        {
            profile = mDicActivityProfile[activityId];

            // The group is captured before it is overwritten so the change can be detected below.
            int lastGroupId = profile.GetGroupId();
            // 设置值
            profile.SetIsOpened(opened);
            profile.SetLeftTime(leftTime);
            profile.SetFinishedCount(finshedCount);
            profile.SetAwardInfo(awardInfo);
            profile.SetGroupId(groupId);
            profile.SetExtraParam(extraParam);
            profile.SetUID(uid);

            // A change away from a nonzero group means the activity moved to a new period; a
            // profile whose previous group was 0, or that receives the same group again, skips
            // this reset.
            if (lastGroupId != 0 && lastGroupId != groupId)
            {
                TaskProfile taskProfile = Singleton<PlayerProfile>.Instance.getTaskProfile();
                profile.UseNameContentInTimeCfg();

                switch (activityId)
                {
                    case (int)defActiveSystemID.ActiveSystem_PVE_EVEN_WEEKDAY:
                    case (int)defActiveSystemID.ActiveSystem_PVE_ODD_WEEKDAY:
                    case (int)defActiveSystemID.ActiveSystem_PVE_WEEKEND:
                    case (int)defActiveSystemID.ActiveSystem_VIP_DAY:
                        {
                            // The three PVE schedule activities and the VIP day share one reset
                            // that clears weekend data for the given activity ID; other activities
                            // besides the carnival get no task reset.
                            taskProfile.ClearWeekendData(activityId);
                        }
                        break;
                    case (int)defActiveSystemID.ActiveSystem_CARNIVAL:
                        {
                            // 活动进入下一个时间段，嘉年华副本数据清空
                            taskProfile.ClearCarnivalData();
                        }
                        break;
                }
            }
        }
        else
        {
            // 创建
            profile = new ActivityProfile(activityId);
            // 设置值
            profile.SetIsOpened(opened);
            profile.SetLeftTime(leftTime);
            profile.SetFinishedCount(finshedCount);
            profile.SetAwardInfo(awardInfo);
            profile.SetGroupId(groupId);
            profile.SetExtraParam(extraParam);
            profile.SetUID(uid);

            mDicActivityProfile.Add(activityId, profile);
        }

        // Runs for both new and existing profiles, passing the finished count on as the online
        // time.
        if (activityId == (int)defActiveSystemID.ActiveSystem_OnlineTimer)
        {
			Singleton<OnlineTimeManager>.Instance.SetOnlineTime (finshedCount);
        }
    }

    public void Activity_LimitSetInfo(uint days, uint[] count, uint[] reward)
    {
        // Only updates an existing profile; the limited-time choose activity must first arrive
        // through Activity_SetItem, otherwise the data is logged and dropped.
        if (mDicActivityProfile.ContainsKey((int)defActiveSystemID.ActiveSystem_Limit_Time_Choose))
        {
            ActivityProfile profile = mDicActivityProfile[(int)defActiveSystemID.ActiveSystem_Limit_Time_Choose];

            profile.SetCurrentDay(days);
            profile.SetDayPoints(count);
            profile.SetDayRewardCollectFlags(reward);
        }
        else
        {
            UnityEngine.Debug.LogError("not find limit activity data!!");
        }
    }

    public void Activity_DestroyItems()
    {
        mDicActivityProfile.Clear();
    }

    public Dictionary<int, ActivityProfile> Activity_GetActivities()
    {
        // Returns the live dictionary, so changes made by the caller alter the pool's own data.
        return mDicActivityProfile;
    }

    public ActivityProfile Activity_GetActivity(int activityId)
    {
        ActivityProfile activity = null;

        if (mDicActivityProfile.ContainsKey(activityId))
        {
            activity = mDicActivityProfile[activityId];
        }

        return activity;
    }

    public uint Activity_GetFinishCount(int activityId)
    {
        // Missing activities read as 0 rather than failing.
        uint finshedCount = 0;
        ActivityProfile profile = Activity_GetActivity(activityId);

        if (profile != null)
        {
            finshedCount = profile.GetFinishedCount();
        }

        return finshedCount;
    }

    public void Activity_SetFinishCount(int activityId, int count)
    {
        ActivityProfile profile = Activity_GetActivity(activityId);

        if (profile != null)
        {
            profile.SetFinishedCount((uint)count);
        }
    }

    public uint Activity_GetAwardInfo(int activityId)
    {
        uint awardInfo = 0;
        ActivityProfile profile = Activity_GetActivity(activityId);

        if (profile != null)
        {
            awardInfo = profile.GetAwardInfo();
        }
        return awardInfo;
    }

    public List<int> Activity_GetAwarded(int activityId)
    {
        List<int> moduleAwarded = new List<int>();
        uint awardInfo = Activity_GetAwardInfo(activityId);

        // Each set bit marks one collected award: awardInfo 5 (binary 101) yields the list 0, 2,
        // and 0 yields an empty list.
        for (int i = 0; i < 32; ++i)
        {
            int bitShift = (1 << i);

            if ((bitShift & awardInfo) != 0)
            {
                moduleAwarded.Add(i);
            }
        }

        return moduleAwarded;
    }

    public void Activity_SetAward(int activityId, uint index)
    {
        ActivityProfile profile = Activity_GetActivity(activityId);
        uint awardInfo = Activity_GetAwardInfo(activityId);

        // Sets the bit for the award index: index 3 adds 8, so 5 becomes 13; setting a bit that is
        // already set leaves the value unchanged.
        awardInfo |= (uint)(1 << (int)index);
        profile.SetAwardInfo(awardInfo);
    }



    public bool Activity_IsOpened(int activityId)
    {
        ActivityProfile profile = Activity_GetActivity(activityId);
        
        if (profile != null)
        {
            return profile.GetIsOpened();
        }
        else
        {
            return false;
        }
    }

    public bool Activity_IsNewUpdate(int activityId)
    {
        // profile
        ActivityProfile activityProfile = Activity_GetActivity(activityId);

        // An activity counts as newly updated only if it is open, not permanent, has start and end
        // data, and is within its first two days.
        if (activityProfile == null || !activityProfile.GetIsOpened())
        {
            return false;
        }

        // setting
        RESINFO.ActivitySettingData activityInfo = Singleton<ProfileHelper>.Instance.getActivitySettingData(activityId);

        if (activityInfo == null || activityInfo.iPermanent == 1)
        {
            return false;
        }

        // start/end time
        RESINFO.ActivityStartEndData activityStartEndData = Singleton<ProfileHelper>.Instance.getActivityStartEndData(activityId);
        
        if (activityStartEndData == null)
        {
            return false;
        }

        // compare
        if (activityStartEndData.nTimeMode == (int)defTimeMode.Mode_Week)
        {
            // Maps the weekday so Monday is 1 and Sunday is 7 instead of 0.
            int dayOfWeek = System.DateTime.Now.DayOfWeek == System.DayOfWeek.Sunday ? 7 : (int)System.DateTime.Now.DayOfWeek;
            
            // Example: with a begin day of 3, Thursday (4) gives 1 and counts as new, while Friday
            // (5) gives 2 and does not; days before the begin day give a negative difference,
            // which also counts.
            return (dayOfWeek - activityStartEndData.iBeginTime) < 2;
        }
        else if (activityStartEndData.nTimeMode == (int)defTimeMode.Mode_Week_Loop)
        {
            // Total length in days: whole weeks between the start and end week plus the inclusive
            // day span, so weeks 1 to 2 with days 1 to 7 give 7 + 7 = 14.
            int totalEndDate = (activityStartEndData.nWeekEnd - activityStartEndData.nWeekStart) * 7 +
                                (activityStartEndData.iEndTime - activityStartEndData.iBeginTime + 1);

            
            System.TimeSpan timeSpan = new System.TimeSpan(totalEndDate, 0, 0, 0);

            // Subtracting the remaining seconds leaves the elapsed time: 14 days is 1,209,600
            // seconds, and with 1,100,000 left the elapsed 109,600 seconds is 1 day and some
            // hours, so Days is 1 and the activity still counts as new.
            timeSpan = new System.TimeSpan( 0, 0, (int)timeSpan.TotalSeconds - activityProfile.GetLeftTime() );

            return timeSpan.Days < 2;
        }
        else
        {
            // Here the begin and end times are subtracted directly and treated as a span in
            // seconds, and the remaining time is taken from it to get the elapsed seconds.
            int totalSecond = (activityStartEndData.iEndTime - activityStartEndData.iBeginTime) - activityProfile.GetLeftTime();
            System.TimeSpan timeSpan = new System.TimeSpan(0, 0, totalSecond);
            return timeSpan.Days < 2;
        }
    }
    #endregion
}

	/// <summary>
	/// Bundles a hurt record with the objects on both sides of the hit.
	/// </summary>
	public class HurtDelegateParame
	{
		public HurtInfo hurtInfo;
		public GameObject sender;
		public GameObject receiver;
	}

	// 回调信息.
	public class HurtDelegateInfo
	{
		/// <summary>
		/// 回调类型.
		/// </summary>
		public HurtDelegateType				hdType;

		/// <summary>
		/// 在受伤回调前插入委托.
		/// </summary>
		public HurtDelegate					dlg;

		/// <summary>
		/// The callback type defaults to running before damage when none is given.
		/// </summary>
		public static HurtDelegateInfo CreateInfo(HurtDelegate _dlg, HurtDelegateType _hdType = HurtDelegateType.HDT_BeforeDamage)
		{
			return new HurtDelegateInfo() {
					dlg = _dlg,
					hdType = _hdType
			};
		}
	}

	// 伤害数值
	public class DamageValueInfo
	{
		// 物理伤害
		public float phyAtkValue;
		
		// 魔法伤害
		public float magAtkValue;
	}

// 伤害信息.
	public class HurtInfo
	{
		/// <summary>
		/// 承受伤害值
		/// </summary>
		public DamageValueInfo damageValueInfo = new DamageValueInfo();

		/// <summary>
		/// 受伤者.
		/// </summary>
		[HideInInspector]
		public GameObject						hurter;

		/// <summary>
		/// 伤害方向.
		/// </summary>
		public Vector3							hurtDir;

		/// <summary>
		/// 受击后位移前冲距离.
		/// </summary>
		public float						hurtMoveForwardDist;

		/// <summary>
		/// 受击后位移侧冲距离.
		/// </summary>
		public float						hurtMoveSideDist;

		/// <summary>
		/// 位移距离
		/// </summary>
		[HideInInspector]
		public float						hurtMoveDis;

		/// <summary>
		/// 击退时间.
		/// </summary>
		public float						hurtMoveTime;

		/// <summary>
		/// 受击特殊位移距离.
		/// </summary>
		public float						specialMoveDis;

		/// <summary>
		/// 受击特殊位移时间.
		/// </summary>
		public float						specialMoveTime;

		/// <summary>
		/// Buff类型
		/// </summary>
		public EBufferType					bufferType = EBufferType.EBT_NONE;

		public bool							floating;				// 是否浮空.
		public float						floatingSpeed;			// 浮空速度.

		public bool							beStun;					// 是否晕眩.
		public float						stunTime;				// 晕眩持续时间.

		public bool							beControlled;			// 是否受控制
		/// <summary>
		/// Each hurt record gets its own detail set, so flags added to one never show up on
		/// another.
		/// </summary>
		public HurtDetail					hurtDetail = new HurtDetail();
		public ControlledInfo				controlledInfo;			// 受控信息（如果beControlled为true的话）

		public AttackDir					attackDir;				// 伤害方向.

		public ssObjectPool					effectPool;				// 特效池.
		public SkillData					hurtSkillData;

		/// <summary>
		/// 回调信息.
		/// </summary>
		[HideInInspector]
		public List<HurtDelegateInfo>		hurtDelegateInfos = new List<HurtDelegateInfo>();

		/// <summary>
		/// 设置位移信息.
		/// </summary>
		/// <param name="forwardDis">向前位移</param>
		/// <param name="sideDis">向旁边位移</param>
		public void SetMoveDis(float forwardDis, float sideDis)
		{
			hurtMoveForwardDist = forwardDis;
			hurtMoveSideDist = sideDis;
			// Stores the straight-line length of the two offsets: forward 3 and side 4 give 5.
			hurtMoveDis = Mathf.Sqrt (hurtMoveForwardDist * hurtMoveForwardDist +
			                         hurtMoveSideDist * hurtMoveSideDist);
		}

		public void SetSpecialMove(float moveDis, float moveTime)
		{
			specialMoveDis = moveDis;

			specialMoveTime = moveTime;
		}
	}



public class HurtDetail
{
	/// <summary>
	/// Flags are kept in a list, so adding a type twice stores it twice, and lookups only test
	/// presence.
	/// </summary>
	private List<HurtDetailType> hurtDetailType = new List<HurtDetailType>();

	public void SetDetailType(HurtDetailType type)
	{
		hurtDetailType.Add(type);
	}

	public bool GetDetailType(HurtDetailType type)
	{
		// Linear membership test; the order of adds has no effect on the result.
		return hurtDetailType.Contains(type);
	}
}



	// 防御回调信息.
	public class DefenseDelegateInfo
	{
		/// <summary>
		/// 在受伤回调前插入委托.
		/// </summary>
		public DefenseDelegate					dlg;
		
		/// <summary>
		/// Wraps the delegate in a new info object; unlike the hurt version, there is no callback
		/// type to choose.
		/// </summary>
		public static DefenseDelegateInfo CreateInfo(DefenseDelegate _dlg)
		{
			return new DefenseDelegateInfo() {
				dlg = _dlg,
			};
		}
	}

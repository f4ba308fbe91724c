/*
 * Keeps donation slot state for each guild technology and rerolls the second and third slots at
 * random from the donation config. Each TechDonateData has three DonateData slots based on
 * STEP_ONE (active), STEP_FOUR and STEP_SEVEN. The list is built the first time GetTechDonateData
 * is called, from clan skill ids 1–32. GetNewTechDonateData rerolls the slot just donated to
 * (index 2 or 3) and any inactive slot, changing the stored objects in place, so any caller
 * holding the same TechDonateData sees the change. A reroll first decides from fCountRatio whether
 * the slot is active, then picks the base type, +1 or +2 using cumulative fIndividualRatio values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DonateData
{
	public int startDonateType;
	//配置的时候填写起始类型
	public int donateType;      
	//为了随机捐献类型
	public bool isDonateActive; //是否激活,当概率没有命中时，单个捐献将不被激活。

	public DonateData(int type,bool active)
	{
		// Both fields start at the base type. ResetDonateData later changes donateType to base,
		// base+1 or base+2, and startDonateType stays as the base.
		this.startDonateType = type;
		this.donateType = type;
		this.isDonateActive = active;
	}
}

public class TechDonateData
{
	public int techId;

	public DonateData firstDonate;
	public DonateData secondDonate;
	public DonateData thirdDonate;

	public TechDonateData(int id)
	{
		this.techId = id;
		// The first slot starts active, and RefreshDonateData never rerolls it.
		firstDonate = new DonateData((int)ACTION_DONATE.STEP_ONE, true);
		secondDonate = new DonateData((int)ACTION_DONATE.STEP_FOUR, false);
		thirdDonate = new DonateData((int)ACTION_DONATE.STEP_SEVEN, false);
    }
}
public class GuildDonateManager : Singleton<GuildDonateManager>
{
	//随机数据
	List<TechDonateData> techDonateDataList = new List<TechDonateData>();

	public GuildDonateManager()
	{

	}

	private void InitData()
	{
		// Clan skill ids 1 to 32 are queried. Ids with no config are skipped, and each entry takes
		// its id from the config's iID.
		for (int i = 0; i < 32; i++)
		{
			RESINFO.ClanSkillData clanSkillData = Singleton<ProfileHelper>.Instance.GetClanSkillData(i + 1);
			if (null != clanSkillData)
			{
				TechDonateData techData = new TechDonateData(clanSkillData.iID);
				//客户端保存数据
				techDonateDataList.Add(techData);
			}
		}
	}

	//获取当前显示的捐献数据
	public TechDonateData GetTechDonateData(int techId)
	{
		// If the config yields no entries, the list stays empty and InitData runs again on the
		// next call.
		if (techDonateDataList.Count <= 0)
		{
			InitData();
		}
		foreach (TechDonateData donateData in techDonateDataList)
		{
			if (donateData.techId == techId)
			{
				return donateData;
			}
		}
		return null;
	}

	//获取天赋点墙上木条捐献的数据
	public TechDonateData GetNewTechDonateData(int techId, int lastDonateIndex)
	{
		TechDonateData tData = GetTechDonateData(techId);
		if (null != tData)
		{
			RefreshDonateData(tData, lastDonateIndex);
		}
		return tData;
	}

	//点击刷新捐献数据
	private void RefreshDonateData(TechDonateData tData,int lastDonateIndex)
	{
		// A slot is rerolled when it was just donated to or is inactive. For example,
		// lastDonateIndex 1 with both slots active rerolls nothing.
		bool needUpdateSecond = lastDonateIndex == 2 || !tData.secondDonate.isDonateActive;
		if (needUpdateSecond)
		{
			ResetDonateData(tData.secondDonate);		
		}
		bool needUpdateThird = lastDonateIndex == 3 || !tData.thirdDonate.isDonateActive;
		if (needUpdateThird)
		{
			ResetDonateData(tData.thirdDonate);
		}
	}

	private void ResetDonateData(DonateData dData)
	{
		//1.判断是否激活
		RESINFO.GuildDonateData firstData = Singleton<ProfileHelper>.Instance.GetGuildDonateData(dData.startDonateType);
		float randomValue = UnityEngine.Random.Range(0.0f, 1.0f);
		// Unity's float Random.Range includes both ends. With fCountRatio 0.3, the slot becomes
		// active when the draw is at most 0.3.
		if (randomValue > firstData.fCountRatio)
		{
			//没有激活
			dData.isDonateActive = false;
		}
		else
		{
			//2.激活，判断是普通，劳烦还是强驱
			dData.isDonateActive = true;
			RESINFO.GuildDonateData secondData = Singleton<ProfileHelper>.Instance.GetGuildDonateData(dData.startDonateType+1);
			RESINFO.GuildDonateData thirdData = Singleton<ProfileHelper>.Instance.GetGuildDonateData(dData.startDonateType + 2);
			float secondRatio = secondData.fIndividualRatio;
			// The thresholds are cumulative. For example, with second 0.2 and third 0.1, a draw of
			// 0.2 or less gives base+1, 0.3 or less gives base+2, and anything above gives the
			// base type.
			float thirdRatio = thirdData.fIndividualRatio + secondRatio;
			float forthRatio = UnityEngine.Random.Range(0.0f, 1.0f);
			if (forthRatio <= secondRatio)
			{
				dData.donateType = dData.startDonateType + 1;
			}
			else if (forthRatio <= thirdRatio)
			{
				dData.donateType = dData.startDonateType + 2;
			}
			else
			{
				dData.donateType = dData.startDonateType;
			}
		}
	}
}

/// <summary>
/// Runs only while the world procedure is active and the packet carries item data. It then clears
/// the user bag and stores the first GetAskCount items, each in the slot named by its m_nndex
/// field.
/// </summary>
public class GCMyBagListHandler
{
	public GCMyBagListHandler()
	{
	}
	public static uint Execute( GCMyBagList pPacket )
	{
		

		if(GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcWorld)
		{
			short nCount = pPacket.GetAskCount();
			_BAG_ITEM[] pBagListData = pPacket.GetItemData();
		
			if (pBagListData.Length <= 0)
			{
				return PACKET_EXE.PACKET_EXE_CONTINUE;
			}
			CDataPool.GetMe().UserBag_Clear();
			for( short i=0;i<nCount;i++ )
			{
				CDataPool.GetMe().UserBag_SetItem( pBagListData[i].m_nndex, pBagListData[i] );
			}
		}

		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}

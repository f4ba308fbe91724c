/*
 * Runs a multi-lane scrolling chat display. The panel height is cut into BarrageSlot rows, and a
 * repeating timer pulls unshown messages from ChatManager and gives at most one per tick to a row
 * with room. OnEnable rebuilds the rows. Rows below preferSlotNum are tried first, and later rows
 * only when those are all full.
 */
using UnityEngine;
using System.Collections.Generic;

public class Barrage : MonoBehaviour
{
	public GameObject prefab;
	public int slotHeight;
	public float moveSpeed;
	public float refreshRate = 0.5f;
	public int preferSlotNum = 4;
	private UIPanel panel;
	private int slotNum;
	
	[HideInInspector]
	public List<BarrageSlot> barrageSlots = new List<BarrageSlot>();

	void Awake() 
	{
		panel = gameObject.GetComponent<UIPanel>();
		// Integer lane count: a height of 200 and a slotHeight of 40 give 5.
		slotNum = (int)panel.height / slotHeight;
		InvokeRepeating("RefreshBarrageMsgs", 0.01f, refreshRate);
	}

	void OnEnable()
	{
		int count = this.panel.transform.childCount;
		for (int i = count - 1; i >= 0; --i) 
		{
			Transform child = this.panel.transform.GetChild(i);
			if (child != null)
			{
				child.parent = null;
				GameObject.DestroyImmediate(child.gameObject);
			}
		}

		barrageSlots.Clear();
		for(int index=0; index<slotNum; index++)
		{
			GameObject clone = NGUITools.AddChild(this.gameObject, prefab);
			// Row 0 sits at the top: with height 200 and slotHeight 40, the y values run 80, 40,
			// 0, -40, -80.
			clone.transform.localPosition = new Vector3(Screen.width/2, panel.height/2 - slotHeight*index - slotHeight/2, 0);
			BarrageSlot slot = clone.GetComponent<BarrageSlot>();
			// Random.Range on ints excludes the upper bound, so odd rows run 10 faster: a
			// moveSpeed of 50 gives 50, 60, 50, 60.
			float speed = moveSpeed + index%2 * UnityEngine.Random.Range(1,2) * 10;
			slot.Init(index, speed);
			barrageSlots.Add(slot);
		}
	}

	public void Start () 
	{
	}

	void RefreshBarrageMsgs()
	{
		if(!gameObject.activeSelf)
			return;
		List<CHAT_MSG_INFO> msgs = Singleton<ChatManager>.Instance.GetUnBarragedList();

		// find empty childrens
		List<int> usedSlot = new List<int>();
		bool preferSlotFull = true;
		// Requires slotNum to be at least preferSlotNum.
		for(int i=0; i<preferSlotNum; i++)
		{
			preferSlotFull = preferSlotFull && barrageSlots[i].IsFull();
		}

		for(int index=0; index<slotNum; index++)
		{
			if(!preferSlotFull && index >= preferSlotNum)
				break;
			if (barrageSlots[index].CanAddMsg())
			{
				usedSlot.Add(barrageSlots[index].index);
				if(index >= preferSlotNum)
					break;
			}
		}
		if(usedSlot.Count > 0)
		{
			ShuffleList(ref usedSlot);
		}

		for(int index=0; index<msgs.Count; index++)
		{
			if(index>=usedSlot.Count)
				break;
			barrageSlots [usedSlot [index]].AddMessage (msgs [index]);
			break;
		}
	}

	void Update ()
	{
	}

	public void ShuffleList<T>(ref List<T> array)
	{
		int count = array.Count;
		for(int i = 0; i < count; i++)
		{
			int r = UnityEngine.Random.Range(i, count);
			T temp = array[i];
			array[i] = array[r];
			array[r] = temp;
		}
	}
}

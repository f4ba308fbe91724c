/*
 * Runs one lane of the scrolling display: the slot slides left each frame and keeps parallel lists
 * of messages and labels, with the labels sitting at offsets inside it. Barrage checks CanAddMsg
 * and IsFull before calling AddMessage. Update removes the leading label once it is past the left
 * edge, and snaps an empty slot back to the right.
 */
using UnityEngine;
using System.Collections.Generic;

public class BarrageSlot : MonoBehaviour 
{
	public int index;
	public float moveSpeed;
	public GameObject labelPrefab;
	public GameObject framPrefab;
	public float msgSpan = 100.0f;
	UIWidget widget;
	List<CHAT_MSG_INFO> msgs = new List<CHAT_MSG_INFO>();
	List<UILabel> labels = new List<UILabel>();
	
	// Use this for initialization
	void Awake () 
	{
		widget = gameObject.GetComponent<UIWidget>();
	}
	
	public void Init(int _index, float speed)
	{
		index = _index;
		moveSpeed = speed;
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	void OnDestroy()
	{
	}
	
	void Update()
	{
		if(IsEmpty())
		{
			Reset();
		}
		else
		{
			RefreshSlot();
		}
		
		// This runs after Reset too, so an empty slot rests one frame's step left of the right
		// edge.
		float dX = -moveSpeed*Time.deltaTime;
		Vector3 oldPos = gameObject.transform.localPosition;
		gameObject.transform.localPosition = new Vector3(oldPos.x + dX, oldPos.y, oldPos.z);
	}
	
	public bool CanAddMsg()
	{
		if(IsEmpty())
			return true;
		Vector3 oldPos = gameObject.transform.localPosition;
		UILabel lastLabel = labels[labels.Count-1];
		Vector3 labelPos = lastLabel.gameObject.transform.localPosition;
		// Gap between the screen's right edge and the last label's right end: with width 800, slot
		// x 100, label x 250 and label width 120 it is -70, so there is no room.
		float d = Screen.width/2f - oldPos.x - labelPos.x - lastLabel.width;
		return d > msgSpan;
	}
	
	public bool IsFull()
	{
		if(CanAddMsg())
			return false;
		Vector3 oldPos = gameObject.transform.localPosition;
		// True once the slot origin is within msgSpan of the left edge, for example x at most -300
		// when the width is 800 and msgSpan is 100.
		if(-Screen.width/2f - oldPos.x >= -msgSpan)
			return true;
		return false;
	}
	
	public void AddMessage(CHAT_MSG_INFO msg)
	{
		msg.barrageCount++;
		msgs.Add(msg);
		//create label
		GameObject child = NGUITools.AddChild(this.gameObject, labelPrefab);
		child.SetActive(true);
		
		UILabel label = child.GetComponent<UILabel>();
		label.text = msg.msg;
		label.color = Color.white;
		// Subtracting the slot offset puts the new label at the screen's right edge whatever the
		// slot's position, plus up to 10 units of jitter.
		float x = Screen.width/2f - gameObject.transform.localPosition.x + UnityEngine.Random.Range(0.0f,10.0f);
		child.transform.localPosition = new Vector3(x, 0, 0);
		if(msg.isSend)
		{
			GameObject t1 = NGUITools.AddChild(label.gameObject, framPrefab);
			t1.SetActive (true);
			UISprite sp = t1.GetComponent<UISprite>();
			sp.width = label.width + 20;
			sp.height = label.height + 25;
			sp.transform.localPosition = new Vector3(-10, 0, 0);
		}
		
		labels.Add (label);
		widget.width = (int)x + label.width;
	}
	
	void RefreshSlot()
	{
		if(IsEmpty())
			return;
		Vector3 oldPos = gameObject.transform.localPosition;
		UILabel label = labels[0];
		Vector3 labelPos = label.gameObject.transform.localPosition;
		float d = -Screen.width/2f - (oldPos.x + labelPos.x + label.width);
		if(d > 0)
		{
			msgs.RemoveAt(0);
			labels.RemoveAt(0);
			widget.width -= label.width;
			
			for(int i=0; i<msgs.Count;i++)
			{
				Vector3 pos = labels[i].transform.localPosition;
				pos.x -= label.width;
				labels[i].transform.localPosition = pos;
			}
			// Shifting the remaining labels left and the slot right by the same width leaves their
			// on-screen positions unchanged.
			gameObject.transform.localPosition = new Vector3(oldPos.x + label.width, oldPos.y, 0);
			label.transform.parent = null;
			GameObject.DestroyImmediate(label.gameObject);
		}
	}
	
	bool IsEmpty()
	{
		return msgs.Count <= 0;
	}
	
	void Reset()
	{
		Vector3 oldPos = gameObject.transform.localPosition;
		gameObject.transform.localPosition = new Vector3(Screen.width/2f, oldPos.y, 0);
	}
}

/*
 * Creates the barrage display under this object and shows or hides it from the BarrageOpened
 * preference. It re-reads that preference on each GE_BARRAGE_CHANGED event and gates the send
 * button on the chat cooldown.
 */
using UnityEngine;

public class UIBarrage : MonoBehaviour
{
	public GameObject prefab;
	public Vector3 barragePos = new Vector3(0, 150, 0);
	public UIButton btnSend;

	private Barrage barrage;

	void Awake() 
	{
		GameObject clone = NGUITools.AddChild(this.gameObject, prefab);
		barrage = clone.GetComponent<Barrage>();
		barrage.transform.localPosition = barragePos;
		// A missing key counts as 1, so the display starts shown.
		int display = PlayerPrefs.GetInt("BarrageOpened", 1);
		barrage.gameObject.SetActive(display != 0);
	}

	void Start()
	{
		Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_BARRAGE_CHANGED, new TDEventDelegate(BarrageChanged));
	}

	void OnDestroy()
	{
		Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_BARRAGE_CHANGED);
	}

	void Update()
	{
		float t = Singleton<ChatManager>.Instance.TimeFromLastSendMsg(ENUM_CHAT_TYPE.CHAT_TYPE_NORMAL);
		// Measured from the last normal-type chat message, not the barrage type.
		btnSend.isEnabled = t > GameDefine.TIME_SPAN_TO_SEND_BARRAGE;
	}

	public void OnSendBarrageClicked()
	{
		Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_SendBarrage, null, false);
	}

	public void OnBarrageChaged()
	{
	
	}

	void BarrageChanged(EventParam param)
	{
		int display = PlayerPrefs.GetInt("BarrageOpened", 1);
		barrage.gameObject.SetActive(display != 0);
	}
}

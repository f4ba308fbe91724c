using UnityEngine;

/// <summary>
/// The splash / login view: it shows the login's messages (network errors, server full, ...) for a
/// while and then hides them.
/// </summary>
public class ViewSplash : MonoBehaviour
{
	public static ViewSplash Instance;

	public string m_MessageText = string.Empty;
	float m_fMessageEnd;
	UILabel m_Message;

	void Awake ()
	{
		Instance = this;
		GameObject message = new GameObject ("Message");
		message.transform.parent = transform;
		m_Message = message.AddComponent<UILabel> ();
		message.SetActive (false);
	}

	/// <summary>The login screen opens the server list; picking a server connects to it.</summary>
	void ShowServerList ()
	{
		Singleton<PopupManager>.Instance.showPopup (PopupTypes.ePT_ServerList);
		PopupBase popup = Singleton<PopupManager>.Instance.getCurrentPopup ();
		if (popup != null)
		{
			popup.addDelegate ("onConfirm", OnServerChosen);
		}
	}

	void OnServerChosen (PopupBase popup)
	{
		m_MessageText = string.Empty;
		GameProcedure.s_pProcLogIn.ConnectToLoginServer ();
	}

	void OnDestroy ()
	{
		if (Instance == this)
		{
			Instance = null;
		}
		// The server list belongs to the login view: it goes when the view goes (the game's scene loads).
		PopupManager popups = Singleton<PopupManager>.Instance;
		if (popups.doesPopupExist (PopupTypes.ePT_ServerList))
		{
			popups.ClosePopupTo (PopupTypes.ePT_ServerList);
			popups.CloseCurrentPopup ();
		}
	}

	/// <summary>Shows a message for duration seconds; bKeep keeps it until the next message.</summary>
	public void ShowMessageBox (string text, float duration, bool bKeep = false)
	{
		m_MessageText = text;
		m_fMessageEnd = bKeep ? float.MaxValue : Time.time + duration;
		Debug.Log ("[ViewSplash] " + text);
	}

	void Update ()
	{
		if (m_MessageText.Length > 0 && Time.time >= m_fMessageEnd)
		{
			m_MessageText = string.Empty;
		}
		m_Message.text = m_MessageText;
		m_Message.gameObject.SetActive (m_MessageText.Length > 0);
		// At the start, and when a refused login falls back to choosing a server (or to the account
		// request), the server list is open for a try.
		CGamePro_Login login = GameProcedure.s_pProcLogIn;
		if (GameProcedure.GetActiveProcedure () == login
			&& (login.GetStatus () == CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_SELECT_SERVER
				|| login.GetStatus () == CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_ACCOUNT_BEGIN_REQUESTING)
			&& !Singleton<PopupManager>.Instance.doesPopupExist (PopupTypes.ePT_ServerList))
		{
			ShowServerList ();
		}
	}
}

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

	void Awake ()
	{
		Instance = this;
	}

	/// <summary>The login screen opens the server list; picking a server connects to it.</summary>
	void Start ()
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
	}
}

using UnityEngine;
using System.Collections.Generic;

public class PopupBase : MonoBehaviour 
{

	public PopupBase(PopupTypes popupType)
	{
		type = popupType;
		delegateDict = new Dictionary<string, PopupDelegate>();
	}
	
	/// <summary>
	/// Handle the touch out side event
	/// </summary>
	public BoxCollider bgCollider;
	/// <summary>
	/// storage of the popup type
	/// </summary>
	private PopupTypes type;
	/// <summary>
	/// whether this popup has been initialized
	/// </summary>
	private bool initialized = false;
	/// <summary>
	/// the delegates of this popup, by key
	/// </summary>
	private Dictionary<string, PopupDelegate> delegateDict;
	
	/// <summary>
	/// Whether the background collider has been pressed
	/// </summary>
	bool isPressedInCollider = false;
	
	/// <summary>
	/// Init the specified param.
	/// </summary>
	/// <param name='param'>
	/// Parameter.
	/// </param>
	public virtual void init(PopupParam param)
	{
		
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	protected virtual void Update()
	{
		// Only the popup the manager reports as current checks outside taps, so popups underneath
		// never react.
		if(this == Singleton<PopupManager>.Instance.getCurrentPopup())
		{
			//make sure only the current popup step in the update...
			checkTouchOutSide();
		}
	}
	
	/// <summary>
	/// Gets the type.
	/// </summary>
	/// <returns>
	/// The type.
	/// </returns>
	public PopupTypes getType()
	{
		return type;
	}
	
	/// <summary>
	/// Adds the delegate.
	/// </summary>
	/// <param name='delegateKey'>
	/// Delegate key.
	/// </param>
	/// <param name='newDelegate'>
	/// New delegate.
	/// </param>
	public void addDelegate(string delegateKey,PopupDelegate newDelegate)
	{
		// The first delegate registered for a key is kept; later ones and null are ignored.
		if(!delegateDict.ContainsKey(delegateKey) && newDelegate != null)
		{
			delegateDict.Add(delegateKey,newDelegate);
		}
	}
	
	/// <summary>
	/// Triggers the delegate.
	/// </summary>
	/// <param name='delegateKey'>
	/// Delegate key.
	/// </param>
	public void triggerDelegate(string delegateKey)
	{
		if(delegateDict.ContainsKey(delegateKey))
		{
			delegateDict[delegateKey](this);
		}
	}
	
	/// <summary>
	/// Raises the cancel event.
	/// </summary>
	public virtual void OnCancel()
	{
		// Without an "onCancel" handler, cancelling closes the current popup.
		if(delegateDict.ContainsKey("onCancel"))
			delegateDict["onCancel"](this);
		else 
			Singleton<PopupManager>.Instance.CloseCurrentPopup();
	}
	
	/// <summary>
	/// Raises the confirm event.
	/// </summary>
	public virtual void OnConfirm()
	{
		triggerDelegate("onConfirm");
	}
	
	/// <summary>
	/// Checks the touch out side.
	/// </summary>
	public void checkTouchOutSide()
	{
		if(bgCollider != null)
		{
			// The first frame with a collider only sets the flag, so any press or release in that
			// frame is never tested for an outside tap.
			if(initialized)
			{
				checkPressedInCollider();
				// A press that began inside the background suppresses the release test; the flag
				// is only recomputed when a new press begins, so it persists between presses.
				if(isPressedInCollider) return;
				if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
				{
					// Only the first touch is considered; other fingers are ignored.
					if(Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Ended)
					checkTouchPos(Input.touches[0].position);
				}
				else
				{
					if(Input.GetMouseButtonUp(0))
					checkTouchPos(Input.mousePosition);
				}
			}
			else initialized = true;
		}
	}
	
	/// <summary>
	/// Checks the pressed in collider.
	/// </summary>
	void checkPressedInCollider()
	{
		bool isPressed = false;
		Vector3 cursorPos = Vector3.zero;
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began)
			{
				isPressed = true;
				cursorPos = Input.touches[0].position;
			}
		}
		else
		{
			if(Input.GetMouseButtonDown(0))
			{
				isPressed = true;
				cursorPos = Input.mousePosition;
			}
		}
		
		if(isPressed)
		{
			// Cleared before the bounds test so that a new press outside drops the inside state
			// left by an earlier press.
			isPressedInCollider = false;
			Camera mainCamera = UICamera.mainCamera;
			Vector3 outSidePos = mainCamera.ScreenToWorldPoint(cursorPos);
			if(outSidePos.x < bgCollider.bounds.min.x) return;
			if(outSidePos.x > bgCollider.bounds.max.x) return;
			if(outSidePos.y < bgCollider.bounds.min.y) return;
			if(outSidePos.y > bgCollider.bounds.max.y) return;
			isPressedInCollider = true;
		}
	}
	/// <summary>
	/// Checks the touch position.
	/// </summary>
	/// <param name='touchPos'>
	/// Touch position.
	/// </param>
	public void checkTouchPos(Vector3 touchPos)
	{
		if(bgCollider == null) return;
		
		Camera mainCamera = UICamera.mainCamera;
		Vector3 outSidePos = mainCamera.ScreenToWorldPoint(touchPos);
		
		// Only x and y are compared with the collider bounds and z is ignored; with bounds x from
		// -1 to 1, a tap at world x 1.2 counts as outside.
		if(outSidePos.x < bgCollider.bounds.min.x || outSidePos.x > bgCollider.bounds.max.x
			|| outSidePos.y < bgCollider.bounds.min.y || outSidePos.y > bgCollider.bounds.max.y)
		{
			// A registered handler replaces the default close and the preview reset entirely.
			if(delegateDict.ContainsKey("onTouchOuSide"))
				delegateDict["onTouchOuSide"](this);
			else 
			{
				// This tests the type of the manager's current popup, not of this instance.
				if(Singleton<PopupManager>.Instance.getCurrentPopup().type == PopupTypes.ePT_DungeonSelectNew) return;
				Singleton<PopupManager>.Instance.CloseCurrentPopup();
				
				// Both preview flags are cleared only on this default close path, and only when
				// the compound preview state was set.
				if (Singleton<PlayerProfile>.Instance.IsInPreviewCompoundState) {
					Singleton<PlayerProfile>.Instance.IsInPreviewCompoundState = false;
					Singleton<PlayerProfile>.Instance.IsHavePreviewPopup = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Raises the lost focus event.
	/// </summary>
	public virtual void OnLostFocus()
	{
		
	}
	
	/// <summary>
	/// Raises the regain focus event.
	/// </summary>
	public virtual void OnReGainFocus()
	{
		
	}
}

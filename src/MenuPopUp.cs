/*
 * Each Create call builds a new message box. The short overloads funnel into either the delegate
 * form or the target form, and both call Open to instantiate the prefab, attach it under the
 * object tagged UIRoot and wire the buttons. Each form then stores its own callbacks. A click
 * closes the box first, then runs the delegate and the named method, whichever were set.
 */
using UnityEngine;

/// <summary>
/// The game's message box, over everything under the UI root: a text and one button (Done, Retry) or
/// two (YesNo). The buttons run delegates, or call methods by name on a target object.
/// </summary>
public class MenuPopUp : MonoBehaviour
{
    public enum eStyle { Done, YesNo, Retry }

    public delegate void DelegateOKCancelCallBack();

    public UILabel lblText;
    public GameObject btnOK;
    public GameObject btnCancel;

    eStyle style;
    DelegateOKCancelCallBack okCallBack;
    DelegateOKCancelCallBack cancelCallBack;
    GameObject target;
    string okMethod;
    string cancelMethod;

    public eStyle Style { get { return style; } }
    public string Text { get { return lblText.text; } }

    public static MenuPopUp Create(eStyle style, string text)
    {
        // An empty args array sends the text through unformatted, so braces in it are shown as
        // written rather than parsed.
        return Create(style, null, null, null, text, new object[0]);
    }

    public static MenuPopUp Create(eStyle style, DelegateOKCancelCallBack ok, DelegateOKCancelCallBack cancel, string text)
    {
        return Create(style, ok, cancel, null, text, new object[0]);
    }

    /// <summary>OK calls okMethod on target by name, cancel calls cancelMethod (none when empty).</summary>
    public static MenuPopUp Create(eStyle style, GameObject target, string okMethod, string cancelMethod, string text)
    {
        MenuPopUp popup = Open(style, text);
        popup.target = target;
        popup.okMethod = okMethod;
        popup.cancelMethod = cancelMethod;
        return popup;
    }

    /// <summary>The text is format filled with args; a title, when given, heads it.</summary>
    public static MenuPopUp Create(eStyle style, DelegateOKCancelCallBack ok, DelegateOKCancelCallBack cancel, string title, string format, params object[] args)
    {
        string text = args != null && args.Length > 0 ? string.Format(format, args) : format;
        if (!string.IsNullOrEmpty(title))
            text = title + "\n" + text;
        MenuPopUp popup = Open(style, text);
        popup.okCallBack = ok;
        popup.cancelCallBack = cancel;
        return popup;
    }

    static MenuPopUp Open(eStyle style, string text)
    {
        GameObject go = Object.Instantiate(Resources.Load<GameObject>("GUI/Prefabs/MenuPopUp")) as GameObject;
        GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        if (uiRoot != null)
        {
            // Reparenting keeps the world transform, so the scale is reset to one to undo the
            // root's scaling; with no tagged root the box stays at the scene root as instantiated.
            go.transform.parent = uiRoot.transform;
            go.transform.localScale = Vector3.one;
        }
        MenuPopUp popup = go.GetComponent<MenuPopUp>();
        popup.style = style;
        popup.lblText.text = text;
        // Only YesNo shows Cancel; Done and Retry differ only in the Style they report.
        popup.btnCancel.SetActive(style == eStyle.YesNo);
        UIEventListener.Get(popup.btnOK).onClick = popup.OnOK;
        UIEventListener.Get(popup.btnCancel).onClick = popup.OnCancel;
        return popup;
    }

    void OnOK(GameObject button)
    {
        // Destroy takes effect at the end of the frame, so the callback and SendMessage below
        // still run with this box's fields.
        Close();
        if (okCallBack != null)
            okCallBack();
        // DontRequireReceiver makes a target without that method a silent no-op, and an empty name
        // skips the call.
        if (target != null && !string.IsNullOrEmpty(okMethod))
            target.SendMessage(okMethod, SendMessageOptions.DontRequireReceiver);
    }

    void OnCancel(GameObject button)
    {
        Close();
        if (cancelCallBack != null)
            cancelCallBack();
        if (target != null && !string.IsNullOrEmpty(cancelMethod))
            target.SendMessage(cancelMethod, SendMessageOptions.DontRequireReceiver);
    }

    void Close()
    {
        transform.parent = null;
        Destroy(gameObject);
    }
}

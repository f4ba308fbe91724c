// Stand-in for NGUI's event side (UICamera, UIEventListener, EventDelegate, UIButtonColor, UIButton, UIToggle,
// UIInput): the host taps an object through UICamera.Tap, which sends it NGUI's OnPress and OnClick messages;
// listeners, buttons and toggles run their delegates on them. A tap on a screen point goes to Input, and so does a drag (touches); a hold presses an object over frames.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>The object the current event is sent to.</summary>
    public static GameObject currentTouchObject;

    /// <summary>The camera of the first enabled UICamera: the one UI taps are seen through.</summary>
    public static Camera mainCamera
    {
        get
        {
            foreach (Camera cam in Camera.allCameras)
            {
                UICamera ui = cam.GetComponent<UICamera>();
                if (ui != null && ui.enabled) return cam;
            }
            return null;
        }
    }

    /// <summary>Sends the event to the object's scripts, as NGUI does with SendMessage.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy) return;
        GameObject last = currentTouchObject;
        currentTouchObject = go;
        go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        currentTouchObject = last;
    }

    /// <summary>The host's tap on an object: pressed, released, clicked.</summary>
    public static void Tap(GameObject go)
    {
        Notify(go, "OnPress", true);
        Notify(go, "OnPress", false);
        Notify(go, "OnClick", null);
    }

    /// <summary>The host's hold on an object: pressed, held for the frames given, released, clicked.</summary>
    public static void Hold(GameObject go, int frames)
    {
        Notify(go, "OnPress", true);
        EngineLoop.Frames(frames);
        Notify(go, "OnPress", false);
        Notify(go, "OnClick", null);
    }

    /// <summary>
    /// The host's tap on a screen point where no object takes it: the mouse goes down there for one
    /// frame and up the next, as scripts reading Input see a tap (and FingerGestures its tap).
    /// </summary>
    public static void Tap(Vector3 screenPos)
    {
        Input.mousePosition = screenPos;
        Input.SetMouseButton(0, true);
        EngineLoop.Frame();
        Input.SetMouseButton(0, false);
        FingerGestures.RaiseTap(screenPos, 1);
        EngineLoop.Frame();
        Input.SetMouseButton(0, false);
    }

    /// <summary>
    /// The host's hold-and-drag: a finger goes down at a screen point for one frame, moves by the
    /// drag and is held there for the frames given, then lifts (as scripts reading Input's touches see;
    /// FingerGestures sees the drag begin, move once by the drag and end).
    /// </summary>
    public static void Drag(Vector2 from, Vector2 by, int frames)
    {
        Input.SetTouches(new Touch { fingerId = 0, position = from, phase = TouchPhase.Began });
        EngineLoop.Frame();
        Input.SetTouches(new Touch { fingerId = 0, position = from + by, deltaPosition = by, phase = TouchPhase.Moved });
        FingerGestures.RaiseDragBegin(from, from);
        FingerGestures.RaiseDragMove(from + by, by);
        EngineLoop.Frames(frames);
        Input.SetTouches(new Touch { fingerId = 0, position = from + by, phase = TouchPhase.Ended });
        FingerGestures.RaiseDragEnd(from + by);
        EngineLoop.Frame();
        Input.SetTouches();
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

    /// <summary>The object's listener, added when it has none.</summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

/// <summary>A call kept for later: a delegate, or a target's method by name.</summary>
public class EventDelegate
{
    public delegate void Callback();

    Callback mCallback;
    MonoBehaviour mTarget;
    string mMethodName;
    public bool oneShot;

    public EventDelegate() { }
    public EventDelegate(Callback call) { mCallback = call; }
    public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; }

    public MonoBehaviour target { get { return mTarget; } }
    public string methodName { get { return mMethodName; } }
    public bool isValid { get { return mCallback != null || (mTarget != null && !string.IsNullOrEmpty(mMethodName)); } }

    public bool Execute()
    {
        if (mCallback != null) { mCallback(); return true; }
        if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return false;
        MethodInfo m = mTarget.GetType().GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
        if (m == null) return false;
        m.Invoke(mTarget, null);
        return true;
    }

    bool Same(Callback call) { return mCallback != null && mCallback.Equals(call); }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray())
        {
            del.Execute();
            if (del.oneShot) list.Remove(del);
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        foreach (EventDelegate d in list) if (d.Same(callback)) return d;
        EventDelegate del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }
    public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev.oneShot); }
    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list.Contains(ev)) return;
        ev.oneShot = oneShot;
        list.Add(ev);
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        list.Clear();
        return Add(list, callback);
    }
    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        list.Clear();
        list.Add(del);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        return list.RemoveAll(d => d.Same(callback)) > 0;
    }
}

public class UIButtonColor : MonoBehaviour
{
    public enum State { Normal, Hover, Pressed, Disabled }

    public Color defaultColor = Color.white;
    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;
    protected State mState = State.Normal;

    public State state { get { return mState; } }

    /// <summary>Shows the state: the widget on the object takes the state's colour.</summary>
    public virtual void SetState(State state, bool instant)
    {
        mState = state;
        UIWidget w = GetComponent<UIWidget>();
        if (w == null) return;
        w.color = state == State.Hover ? hover : state == State.Pressed ? pressed : state == State.Disabled ? disabledColor : defaultColor;
    }
}

public class UIButton : UIButtonColor
{
    public static UIButton current;
    public List<EventDelegate> onClick = new List<EventDelegate>();
    string mNormalSprite, mPressedSprite;
    bool mEnabled = true;

    /// <summary>A disabled button shows its disabled state and ignores taps.</summary>
    public bool isEnabled
    {
        get { return mEnabled && enabled; }
        set { mEnabled = value; SetState(value ? State.Normal : State.Disabled, true); }
    }

    /// <summary>The sprite shown in the normal state (set at once on the object's sprite).</summary>
    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            UISprite sp = GetComponent<UISprite>();
            if (sp != null && mState == State.Normal) sp.spriteName = value;
        }
    }

    public string pressedSprite { get { return mPressedSprite; } set { mPressedSprite = value; } }

    public override void SetState(State state, bool instant)
    {
        base.SetState(state, instant);
        UISprite sp = GetComponent<UISprite>();
        if (sp == null) return;
        if (state == State.Normal && mNormalSprite != null) sp.spriteName = mNormalSprite;
        else if (state == State.Pressed && mPressedSprite != null) sp.spriteName = mPressedSprite;
    }

    void OnClick()
    {
        if (!isEnabled) return;
        current = this;
        EventDelegate.Execute(onClick);
        current = null;
    }
}

public class UIToggle : MonoBehaviour
{
    public static UIToggle current;
    static readonly List<UIToggle> list = new List<UIToggle>();

    /// <summary>Toggles of one group (non-zero) are exclusive: one checked at a time.</summary>
    public int group;
    public bool optionCanBeNone;
    /// <summary>The value set before Start: Start applies it and notifies onChange, as NGUI's toggle does.</summary>
    public bool startsActive;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    bool mValue, mStarted;

    void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    void OnDisable() { list.Remove(this); }

    void Start()
    {
        mValue = !startsActive;
        mStarted = true;
        Set(startsActive);
    }

    public bool value
    {
        get { return mStarted ? mValue : startsActive; }
        set
        {
            if (!mStarted) { startsActive = value; return; }
            if (!value && group != 0 && !optionCanBeNone && !list.Exists(t => t != this && t.group == group && t.value)) return;
            Set(value);
        }
    }

    void Set(bool state)
    {
        if (mValue == state) return;
        mValue = state;
        if (state && group != 0)
            foreach (UIToggle t in list.ToArray())
                if (t != this && t.group == group) t.value = false;
        UIToggle last = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = last;
    }

    void OnClick() { if (enabled) value = !value; }
}

public class UIInput : MonoBehaviour
{
    public static UIInput current;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    string mValue = "";

    /// <summary>Whether the input has the keyboard focus; the host types no text.</summary>
    public bool isSelected { get; set; }

    public string value
    {
        get { return mValue; }
        set
        {
            if (mValue == value) return;
            mValue = value ?? "";
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
        }
    }

    void OnClick() { isSelected = true; }
}

// Stand-in for NGUI's tweens (UITweener, TweenPosition, TweenScale, TweenAlpha) and UISpriteAnimation: an
// enabled tween moves its value from `from` to `to` over `duration` seconds of frames, then runs onFinished
// and turns itself off; a sprite animation steps its sprite's frames at framesPerSecond.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public static UITweener current;
    public Style style = Style.Once;
    public float delay;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    float mFactor;
    float mDelayLeft;
    int mDirection = 1;

    /// <summary>How far the tween is, 0 (from) to 1 (to).</summary>
    public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }

    void Start() { mDelayLeft = delay; Sample(mFactor, false); }

    void Update()
    {
        if (mDelayLeft > 0f) { mDelayLeft -= Time.deltaTime; return; }
        // The step uses the scaled Time.deltaTime, so a time scale of 0 freezes every tween in
        // this stub, while NGUI's tweens by default ignore the time scale and keep running.
        float step = duration > 0f ? Time.deltaTime / duration : 1f;
        mFactor += step * mDirection;
        bool finished = false;
        if (style == Style.Loop) { if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor); }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 2f - mFactor; mDirection = -1; }
            else if (mFactor < 0f) { mFactor = -mFactor; mDirection = 1; }
        }
        else if (mFactor >= 1f || mFactor <= 0f) { mFactor = Mathf.Clamp01(mFactor); finished = true; }
        Sample(mFactor, finished);
        if (finished)
        {
            enabled = false;
            current = this;
            EventDelegate.Execute(onFinished);
            current = null;
        }
    }

    public void Sample(float factor, bool isFinished) { OnUpdate(Mathf.Clamp01(factor), isFinished); }

    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>Starts the tween towards `to` (forward) or back towards `from`.</summary>
    public void Play(bool forward)
    {
        mDirection = forward ? 1 : -1;
        mDelayLeft = delay;
        enabled = true;
    }

    public void Play() { Play(true); }
    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    /// <summary>Back to the start of the current direction.</summary>
    public void ResetToBeginning()
    {
        mFactor = mDirection > 0 ? 0f : 1f;
        mDelayLeft = delay;
        Sample(mFactor, false);
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = Vector3.Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = Vector3.Lerp(from, to, factor); }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    /// <summary>The alpha of the object's widget, or of its panel.</summary>
    public float value
    {
        get
        {
            UIWidget w = GetComponent<UIWidget>();
            if (w != null) return w.alpha;
            UIPanel p = GetComponent<UIPanel>();
            return p != null ? p.alpha : 1f;
        }
        set
        {
            UIWidget w = GetComponent<UIWidget>();
            if (w != null) { w.alpha = value; return; }
            UIPanel p = GetComponent<UIPanel>();
            if (p != null) p.alpha = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }
}

public class UISpriteAnimation : MonoBehaviour
{
    public int framesPerSecond = 30;
    public string namePrefix = "";
    public bool loop = true;
    /// <summary>Frame count: the sprites named namePrefix + 1..frames.</summary>
    public int frames = 1;
    float mDelta;
    int mIndex;
    bool mActive = true;

    public bool isPlaying { get { return mActive; } }

    public void Play() { mActive = true; }
    public void Pause() { mActive = false; }

    public void ResetToBeginning()
    {
        mActive = true;
        mIndex = 0;
        mDelta = 0f;
        SetSprite();
    }

    void Update()
    {
        if (!mActive || frames <= 0 || framesPerSecond <= 0) return;
        mDelta += Time.deltaTime;
        float rate = 1f / framesPerSecond;
        while (mActive && mDelta >= rate)
        {
            mDelta -= rate;
            if (++mIndex >= frames)
            {
                mIndex = 0;
                mActive = loop;
            }
            SetSprite();
        }
    }

    void SetSprite()
    {
        UISprite sp = GetComponent<UISprite>();
        // The frame's sprite name is built as the prefix plus a 1-based number (frame 0 shows
        // prefix + "1"), whereas NGUI's animation uses the atlas sprites whose names start with
        // the prefix.
        if (sp != null) sp.spriteName = namePrefix + (mIndex + 1);
    }
}

// Stand-in for NGUI's UIRoot, UIPanel, UIScrollView, UIProgressBar and UIScrollBar: they keep their values
// (clip region, bar value and size); nothing is clipped or drawn, and views are not dragged.
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 640;
}

public class UIPanel : MonoBehaviour
{
    public float alpha = 1f;
    public int depth;
    /// <summary>Clip centre (x, y) and size (z, w).</summary>
    public Vector4 baseClipRegion = new Vector4(0f, 0f, Screen.width, Screen.height);

    public float width { get { return baseClipRegion.z; } }
    public float height { get { return baseClipRegion.w; } }

    public Vector2 GetViewSize() { return new Vector2(baseClipRegion.z, baseClipRegion.w); }
}

public class UIScrollView : MonoBehaviour
{
    public bool restrictWithinPanel = true;
    // A blank view has no bars (bars of its own would sit among a grid's children when the view is the grid's).
    [System.NonSerialized] public UIProgressBar horizontalScrollBar;
    [System.NonSerialized] public UIProgressBar verticalScrollBar;

    /// <summary>True while a finger drags the view; the host never drags.</summary>
    public bool isDragging { get { return false; } }

    /// <summary>Back to the start of the content: the bars at 0.</summary>
    public void ResetPosition()
    {
        if (horizontalScrollBar != null) horizontalScrollBar.value = 0f;
        if (verticalScrollBar != null) verticalScrollBar.value = 0f;
    }
}

public class UIProgressBar : MonoBehaviour
{
    public static UIProgressBar current;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    float mValue = 1f;

    /// <summary>0..1; a change runs onChange.</summary>
    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (v == mValue) return;
            mValue = v;
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
        }
    }
}

public class UIScrollBar : UIProgressBar
{
    /// <summary>The part of the content the view shows, 0..1.</summary>
    public float barSize = 1f;
}

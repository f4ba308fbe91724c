// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture): they keep the values set on them
// (text, sprite, colour, size, depth); nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int width = 100;
    public int height = 100;
    public int depth;

    public float alpha { get { return color.a; } set { color.a = value; } }
    public Vector2 localSize { get { return new Vector2(width, height); } }

    public void SetDimensions(int w, int h) { width = w; height = h; }
    public virtual void MakePixelPerfect() { }
    public void Invalidate(bool includeChildren) { }
}

public class UILabel : UIWidget
{
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    public string text = "";
    public Overflow overflowMethod = Overflow.ShrinkContent;
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    /// <summary>How much of a filled sprite shows, 0..1.</summary>
    public float fillAmount = 1f;

    public void Snap() { }
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
    public Rect uvRect = new Rect(0f, 0f, 1f, 1f);

    public void Snap() { }
}


/// <summary>
/// 功能锁定时可用来刷新界面图标不可点击状态或弹出锁效果
/// </summary>
public class FunctionUnlockUpdater : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Lock overlay; when unset, Update skips polling and ShowLock changes only the enabled flag.
    /// </summary>
    public UISprite sprLock;
    public GAME_FUNCTION_TYPE checkFunction;

    private UITexture texture;
    private UISprite sprite;
    private UIButton button;

    /// <summary>
    /// Sprite, texture and button are optional components on the same object. The lock starts
    /// hidden, so ShowLock's change check begins from the unlocked look.
    /// </summary>
    void Awake()
    {
        this.sprite = this.gameObject.GetComponent<UISprite>();
        this.texture = this.gameObject.GetComponent<UITexture>();
        this.button = this.gameObject.GetComponent<UIButton>();
        this.sprLock.gameObject.SetActive(false);
    }

    void Start()
    {

    }

    void OnEnable()
    {
        // A function that is not unlocked gives show true, which displays the lock.
        bool show = !MenuInterface.CheckIfFunctionUnlock(this.checkFunction, false);
        ShowLock(show);
    }

    void OnDisable()
    {

    }

    void Update()
    {
        if (this.sprLock != null && this.checkFunction != GAME_FUNCTION_TYPE.FUNCTION_NONE)
        {
            bool show = !MenuInterface.CheckIfFunctionUnlock(this.checkFunction, false);
            if (show != this.sprLock.gameObject.activeSelf)
                this.ShowLock(show);
        }
    }

    /// <summary>
    /// Changes the look only when the lock state flips. While locked, every button state plus the
    /// sprite and texture turn gray, and they turn white once unlocked; this tinting needs a
    /// button. The component then stays enabled only while locked, so Update stops polling after
    /// unlock.
    /// </summary>
    private void ShowLock(bool show)
    {
        if (this.sprLock != null && show != this.sprLock.gameObject.activeSelf)
        {
            this.sprLock.gameObject.SetActive(show);
            if (this.button != null)
            {
                this.button.defaultColor = show ? UnityEngine.Color.gray : UnityEngine.Color.white;
                this.button.pressed = this.button.defaultColor;
                this.button.hover = this.button.defaultColor;
                this.button.disabledColor = this.button.defaultColor;
                if (this.sprite != null)
                    this.sprite.color = this.button.defaultColor;
                if (this.texture != null)
                    this.texture.color = this.button.defaultColor;
            }
        }
        this.enabled = show;
    }
}

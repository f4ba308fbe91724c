using UnityEngine;

/// <summary>
/// The page of the continuous-purchase activities (ids 23 and 41): while it is open,
/// ActivityProfile refreshes it when the activity's data changes.
/// </summary>
public class ActivityContentStyle12 : MonoBehaviour
{
    public static ActivityContentStyle12 Instance;

    public UILabel lblContent;
    public int activityId;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    /// <summary>Shows the activity's current text.</summary>
    public void Refresh()
    {
        ActivityProfile profile = CDataPool.GetMe().Activity_GetActivity(activityId);
        if (profile != null && lblContent != null)
            lblContent.text = profile.GetActivityContent();
    }
}

using UnityEngine;

/// <summary>
/// The waiting overlay shown while a request is out: one at a time under the UI root. Each Create
/// counts a waiter; ReleaseObject drops one and hides the overlay after the last; ForceDeleteObject
/// hides it at once.
/// </summary>
public class MenuLoading : MonoBehaviour
{
    public UILabel lblText;
    /// <summary>The dark mask behind the spinner.</summary>
    public GameObject objMask;

    static MenuLoading instance;
    static int count;

    public LoadingType Type { get; private set; }

    public static void Create()
    {
        Create(string.Empty, LoadingType.LoadingType_Normal, true);
    }

    public static void Create(string text)
    {
        Create(text, LoadingType.LoadingType_Normal, true);
    }

    public static void Create(string text, LoadingType type)
    {
        Create(text, type, true);
    }

    /// <summary>Shows the overlay with text; showMask puts the dark mask behind it.</summary>
    public static void Create(string text, LoadingType type, bool showMask)
    {
        count++;
        if (instance == null)
        {
            GameObject go = Object.Instantiate(Resources.Load<GameObject>("GUI/Prefabs/MenuLoading")) as GameObject;
            GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
            if (uiRoot != null)
            {
                go.transform.parent = uiRoot.transform;
                go.transform.localScale = Vector3.one;
            }
            instance = go.GetComponent<MenuLoading>();
        }
        instance.Type = type;
        instance.lblText.text = text;
        instance.objMask.SetActive(showMask);
    }

    public static bool HasInstance()
    {
        return instance != null;
    }

    public static void ReleaseObject()
    {
        if (count > 0)
            count--;
        if (count == 0)
            ForceDeleteObject();
    }

    public static void ForceDeleteObject()
    {
        count = 0;
        if (instance != null)
        {
            instance.transform.parent = null;
            Destroy(instance.gameObject);
        }
        instance = null;
    }
}

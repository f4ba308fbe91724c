/*
 * Places a function bar over a tile: setRelativeTrans picks the transform to follow, showAs fills
 * the bottom text and the favourite and limit markers and records the function type, and
 * LateUpdate copies the followed transform's world position every frame.
 */
using UnityEngine;

/// <summary>
/// The function bar shown over a selected world tile (occupy, plunder, collect ...), following the
/// tile's transform.
/// </summary>
public class TileFunctions : MonoBehaviour
{
    public enum FuncTypes
    {
        eFT_None,
        eFT_Occupy,
        eFT_Plunder,
        eFT_Collect,
        eFT_Defend,
    }

    public UILabel labelBottom;
    public GameObject objFavorite;
    public GameObject objLimit;

    private Transform relativeTrans;
    private FuncTypes funcType = FuncTypes.eFT_None;

    public void setRelativeTrans(Transform trans)
    {
        relativeTrans = trans;
    }

    public void showAs(FuncTypes type, string bottomText, bool near, bool isFav, bool isLimit)
    {
        funcType = type;
        labelBottom.text = bottomText;
        objFavorite.SetActive(isFav);
        objLimit.SetActive(isLimit);
    }

    void LateUpdate()
    {
        // Until setRelativeTrans gives a transform, the bar stays where it is.
        if (relativeTrans != null)
            transform.position = relativeTrans.position;
    }
}

using UnityEngine;

/// <summary>
/// A building of the world map that plays its "new" show (rising into place) when it first appears.
/// </summary>
public class HouseAnimator : MonoBehaviour
{
    public Animation houseAnim;
    public string newAnimName = "house_new";

    [HideInInspector]
    public bool shownAsNew;

    public void showingAsNew()
    {
        shownAsNew = true;
        if (houseAnim != null)
            houseAnim.Play(newAnimName);
    }
}

using UnityEngine;

/// <summary>
/// The hero list screen. GuideTypeStr names the guide step that opened a hero from it (a
/// GuidePhaseBranchTypes or UnforceGuideTypes name); HeroBaseInfo reads it once and clears it.
/// </summary>
public class UIHeroList : MonoBehaviour
{
    public static string GuideTypeStr;
}

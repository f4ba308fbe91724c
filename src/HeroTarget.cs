/// <summary>The index CGManipulateHero carries with a grade change: forward (up).</summary>
public enum HeroTarget
{
    HT_GradeForward = 1,
}

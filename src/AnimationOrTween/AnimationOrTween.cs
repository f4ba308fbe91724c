/*
 * Option sets for playing animations or tweens. Direction and DisableCondition both use the signed
 * layout -1, 0, 1.
 */
namespace AnimationOrTween
{
    public enum Direction
    {
        Reverse = -1,
        Toggle,
        Forward,
    }

    public enum DisableCondition
    {
        /// <summary>
        /// These values match Direction: -1 pairs with Reverse, 0 with Toggle and 1 with Forward.
        /// </summary>
        DisableAfterReverse = -1,
        DoNotDisable,
        DisableAfterForward,
    }

    public enum EnableCondition
    {
        DoNothing,
        EnableThenPlay,
        IgnoreDisabledState,
    }

    public enum PlayBackCondition
    {
        PlayBackWhenDragOut,
        PlayBackWhenDrop,
    }
}

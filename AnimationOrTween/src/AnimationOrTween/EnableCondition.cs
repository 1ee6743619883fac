/*
 * Three enable options, numbered 0, 1 and 2 in declaration order.
 */
namespace AnimationOrTween
{
    public enum EnableCondition
    {
        DoNothing,
        EnableThenPlay,
        IgnoreDisabledState,
    }
}

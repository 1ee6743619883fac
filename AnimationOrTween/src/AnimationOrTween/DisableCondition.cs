/*
 * The values use the same signs as Direction: -1 for reverse, 1 for forward, 0 for none.
 */
namespace AnimationOrTween
{
	public enum DisableCondition
	{
		DoNotDisable = 0,
        DisableAfterReverse = -1,
        DisableAfterForward = 1,
    }
}

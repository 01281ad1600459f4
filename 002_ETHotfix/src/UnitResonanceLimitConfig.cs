/*
 * Declares two empty classes that hold no data and no behaviour.
 */
namespace ETHotfix
{
    public class UnitResonanceLimitConfigCategory
    {
    }

    public class UnitResonateLimitConfig
    {
    }
}

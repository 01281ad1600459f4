/*
 * Integer codes for damage limit units, where 0 is None, the default of an int field.
 */
using ETModel;

namespace ETHotfix
{
    public class DamageLimitUnitType
    {
        public const int None = 0;
        public const int TriggerTo = 1;
        public const int TriggerFrom = 2;
    }
    
}

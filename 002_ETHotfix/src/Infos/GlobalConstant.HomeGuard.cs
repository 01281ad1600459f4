namespace ETHotfix
{
    public static partial class GlobalConstant
    {
        /// <summary>
        /// The home guard's lineup takes a team's slot layout: the guards, the chargers, and all
        /// of them.
        /// </summary>
        public static readonly int[] HomeGuardSlotGuard = GuardRoboteSlot;

        public static readonly int[] HomeGuardSlotCharger = ChargerRoboteSlot;

        public static readonly int[] HomeGuardSlot = { 101, 102, 103, 104, 105, 106, 201, 202 };
    }
}

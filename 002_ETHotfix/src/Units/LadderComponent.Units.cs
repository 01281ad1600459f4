using System.Collections.Generic;

namespace ETHotfix
{
    public partial class LadderComponent
    {
        /// <summary>
        /// The pvp power of each role (guid =&gt; power) as last reported.
        /// </summary>
        public readonly Dictionary<long, long> Powers = new Dictionary<long, long>();
    }

    public static partial class LadderComponentSystem
    {
        public static void UpdatePower(this LadderComponent self, Role role, long power)
        {
            self.Powers[role.Guid] = power;
        }
    }
}

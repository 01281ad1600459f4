using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The data center's service (Center role): the roles' names of every game server, kept in
    /// Redis.COMMON (DataCenterServerSystem).
    /// </summary>
    public class DataCenterServerComponent : SingleComponent<DataCenterServerComponent>
    {
        /// <summary>
        /// The names being given: one change of each at a time.
        /// </summary>
        public readonly HashSet<string> Setting = new HashSet<string>();
    }
}

using System.Collections.Generic;

namespace ETModel
{
    public partial class Role
    {
        public ResonanceInfo ResonanceInfo { get; private set; }

        public CultivateData CultivateData { get; private set; }

        /// <summary>
        /// The live attributes and power of the role's heroes that a team holds.
        /// </summary>
        public CacheUnits CacheUnits { get; private set; }

        /// <summary>
        /// The main team's power, taken again when a request ends.
        /// </summary>
        public TeamPower Team { get; private set; }

        /// <summary>
        /// The units and artifacts assigned to a task of the role (secret map, reward board…),
        /// kept while it is loaded; the assigners set them again when they load.
        /// </summary>
        public readonly HashSet<long> AssignedUnits = new HashSet<long>();

        public readonly HashSet<long> AssignedArtifacts = new HashSet<long>();

        /// <summary>
        /// The objects of the role's units (called from the constructor).
        /// </summary>
        private void CreateUnits()
        {
            ResonanceInfo = new ResonanceInfo(this);
            CultivateData = new CultivateData(this);
            CacheUnits = new CacheUnits(this);
            Team = new TeamPower(this);
        }
    }
}

using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The role's hero resonance (风华共鸣): the units placed in its slots, how many slots are open,
    /// and the level (and step) the resonating units share.
    /// </summary>
    public class ResonanceInfo : IRoleObject
    {
        public override string DataKey => "resonance";

        public ResonanceInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int UnitLevel { get => GetInt("ul"); set => SetInt("ul", value); }

        public int UnitLevelStep { get => GetInt("us"); set => SetInt("us", value); }

        /// <summary>
        /// The level and step set as the top the resonance reaches (SetResonateLevel).
        /// </summary>
        public int MaxLevel { get => GetInt("ml"); set => SetInt("ml", value); }

        public int MaxLevelStep { get => GetInt("ms"); set => SetInt("ms", value); }

        /// <summary>
        /// The open slots.
        /// </summary>
        public int SlotCount { get => GetInt("sc"); set => SetInt("sc", value); }

        /// <summary>
        /// The iid in each slot (0: empty).
        /// </summary>
        public List<long> Units { get => GetLongList("u"); set => Set("u", value); }
    }
}

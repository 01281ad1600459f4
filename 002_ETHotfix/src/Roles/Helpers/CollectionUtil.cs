using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// One of the helpers InformationComponent creates: the order of the hero qualities. Qualities
    /// lists every Quality value (less Max; an alias such as Holy once) by tier and then by step, as the enum's own note orders them
    /// (a suffixed value's tens digit is its tier, its units digit the step: Purple, PurplePlus,
    /// Purple2, Purple3, Orange…). Other members come with the callers that name them (partial).
    /// </summary>
    public partial class CollectionUtil : SingleComponent<CollectionUtil>
    {
        public readonly List<int> Qualities = Enum.GetValues(typeof(Quality)).Cast<int>().Distinct()
            .Where(q => q != (int)Quality.Max)
            .OrderBy(q => q < 10 ? q : q / 10).ThenBy(q => q < 10 ? 0 : q % 10)
            .ToList();

        /// <summary>
        /// The quality's place in Qualities; -1 for a value that is no quality.
        /// </summary>
        public int GetQualityNo(int quality, bool option = false)
        {
            return Qualities.IndexOf(quality);
        }

        public bool IsQualityGreaterOrEqual(int quality, int other)
        {
            return GetQualityNo(quality) >= GetQualityNo(other);
        }

        /// <summary>
        /// The quality after this one in Qualities; the last one stays itself.
        /// </summary>
        public int GetNextHeroQuality(int quality)
        {
            int no = GetQualityNo(quality);
            return no >= 0 && no + 1 < Qualities.Count ? Qualities[no + 1] : quality;
        }
    }
}

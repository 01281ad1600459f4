using System.Collections.Generic;

namespace ETModel
{
    public partial class HeroSpiritContainer
    {
        /// <summary>
        /// By plan: the attributes the active spirits give (attribute name → amount).
        /// </summary>
        public readonly Dictionary<int, DData> TotalAttrs = new Dictionary<int, DData>();

        /// <summary>
        /// By plan: the achieve of the spirits of each chapter.
        /// </summary>
        public readonly Dictionary<int, Dictionary<int, int>> ChapterAchieves = new Dictionary<int, Dictionary<int, int>>();

        /// <summary>
        /// By plan: the achieve of all its spirits (skill spirits add none).
        /// </summary>
        public readonly Dictionary<int, int> TotalAchieves = new Dictionary<int, int>();
    }
}

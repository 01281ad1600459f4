using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The match teams by index (the robot teams a glory journey node fights).
    /// </summary>
    public partial class MatchTeamComponent
    {
        public readonly List<DData> Teams = new List<DData>();
    }

    public static partial class MathTeamSystem
    {
        /// <summary>
        /// The team at the index; null when there is none.
        /// </summary>
        public static DData GetTeam(this MatchTeamComponent self, int index)
        {
            if (self == null || index < 0 || index >= self.Teams.Count)
                return null;
            return self.Teams[index];
        }
    }
}

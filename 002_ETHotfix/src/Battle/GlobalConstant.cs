using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Constants shared by the battle code (partial: other parts add their own).
    /// </summary>
    public static partial class GlobalConstant
    {
        /// <summary>
        /// Writes the battle log lines to the server log as well.
        /// </summary>
        public static bool PrintBattleLog = false;

        public static readonly Fix64 Fix64TOLERANCE = Fix64.New(0.001f);

        /// <summary>
        /// The y of a skill aimed at the middle of the land rows.
        /// </summary>
        public static readonly Fix64 LandSkillY = Fix64.New(2);

        /// <summary>
        /// The scale an arrow is loaded at.
        /// </summary>
        public static readonly Fix3 SmallFix3 = new Fix3 { x = Fix64.New(0.01f), y = Fix64.New(0.01f), z = Fix64.New(0.01f) };

        public static readonly Vector2 DefaultVector2 = new Vector2(0, 0);

        /// <summary>
        /// Slots of a robot team's six guards and two chargers (TeamData's slot layout).
        /// </summary>
        public static readonly int[] GuardRoboteSlot = { 101, 102, 103, 104, 105, 106 };

        public static readonly int[] ChargerRoboteSlot = { 201, 202 };

        /// <summary>
        /// The model level of each part quality step (UnitConfig.GetPartExModelLevel).
        /// </summary>
        public static readonly List<int> PartQuality = new List<int> { 1, 2, 3, 4, 5 };
    }
}

/*
 * Gives int codes to exploration item kinds and links some of them to attribute names through two
 * static tables. GetSpeedAttrib and GetDoubleAttrib only read these tables, so giving a kind an
 * attribute means adding an entry to the right table.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class ExploreItemType
    {
        public const int None = 0;
        public const int Gold = 1;
        public const int Exp = 2;
        public const int HeroExp = 3;
        public const int HeroDust = 4;
        public const int Diamond = 5;
        public const int BoxChip = 6;
        public const int Equip = 7;
        public const int Crystal = 8;
        public const int UnitSteal = 9;
        public const int UnitSteal2 = 10;
        public const int IronSheet = 11;
        public const int HeavyOil = 12;
        public const int StarCore = 13;
        public const int Part = 14;
        public const int Random = 15;
        public const int SoulStone = 16;
        /// <summary>
        /// The codes skip 17, then jump from 21 to 101 for the stardust kinds.
        /// </summary>
        public const int ThemeIce = 18;
        public const int ThemeSpringOuting = 19;
        public const int EngramForgeDraw = 20;
        public const int PartItemEx = 21;
        public const int GreenStardust = 101;
        public const int BlueStardust = 102;
        public const int PurpleStardust = 103;

        /// <summary>
        /// Only five item kinds have a speed attribute name. Any other code is passed to GetValue
        /// with no matching key.
        /// </summary>
        private static readonly Dictionary<int, string> s_SpeedAttrs = new Dictionary<int, string>
        {
            { Equip, "ExploreEquipSpeed" },
            { GreenStardust, "ExploreGreenStardustSpeed" },
            { Crystal, "ExploreResponateCrystal" },
            { UnitSteal, "ExploreOriginalSeal" },
            { UnitSteal2, "ExplorepRomotionSeal" },
        };

        /// <summary>
        /// This table has no entries, so every GetDoubleAttrib call looks up a key that is not
        /// there.
        /// </summary>
        private static readonly Dictionary<int, string> s_DoubleAttrs = new Dictionary<int, string>()
        {

        };

        public static string GetSpeedAttrib(int type)
        {
            return s_SpeedAttrs.GetValue(type);
        }

        public static string GetDoubleAttrib(int type)
        {
            return s_DoubleAttrs.GetValue(type);
        }
    }
}

using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The layout of the battle field: land units walk on rows 0..4 (y = row), air units fly on
    /// rows above them; z follows y so nearer rows are drawn in front. One layout serves every
    /// battle type.
    /// </summary>
    public class MapComponent : SingleComponent<MapComponent>
    {
        public const int LandRows = 5;
        public const int AirRows = 3;
        public static readonly Fix64 AirBaseY = Fix64.New(LandRows + 1);

        /// <summary>
        /// Height of the field's ground above the map origin.
        /// </summary>
        public Fix64 GetBattleHeight(int battleType)
        {
            return Fix64.zero;
        }

        public Fix64 GetSkillYOffset(BattleType battleType)
        {
            return Fix64.zero;
        }

        /// <summary>
        /// The depth of a point at height y.
        /// </summary>
        public Fix64 GetWorldZ(Fix64 y, int battleType)
        {
            return y;
        }

        /// <summary>
        /// Depth of the units standing on a castle (in front of every row).
        /// </summary>
        public Fix64 GetCastleUnitZ(BattleType battleType)
        {
            return Fix64.New(-1);
        }

        /// <summary>
        /// Number of rows units of a site spawn on.
        /// </summary>
        public int GetMaxRow(int site)
        {
            return site == UnitSite.Air ? AirRows : LandRows;
        }

        /// <summary>
        /// The y of a spawn row (rows past the last one use the last).
        /// </summary>
        public Fix64 GetLoadY(int row, bool isLand, BaseBattleField battleField, bool isRandom)
        {
            int max = isLand ? LandRows : AirRows;
            if (row < 0)
            {
                row = 0;
            }
            if (row >= max)
            {
                row = max - 1;
            }
            return (isLand ? Fix64.zero : AirBaseY) + row + GetBattleHeight((int)(battleField?.BattleType ?? BattleType.None));
        }
    }
}

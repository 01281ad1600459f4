using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// 骰子棋盘: the role's dice board. Its own board has a level (Level) and a position
    /// (PosIndex); a match board (another player's board, or a local one) is played apart, with its
    /// data (MatchMapData: "p1" level, "p4" occupations, "p5" broken nodes), position, bonus and
    /// state. Mystery buffs (BuffTimes: type → times), match times (type → times), achievement
    /// levels (group → level) and the occupations of the role's own board are kept here too.
    /// </summary>
    public class DiceMapInfo : IRoleObject
    {
        public override string DataKey => "dicemap";

        public DiceMapInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int Level { get => GetInt("lv", 1); set => SetInt("lv", value); }

        public int PosIndex { get => GetInt("pos", 1); set => SetInt("pos", value); }

        public int DiceBuyTimes { get => GetInt("dbt"); set => SetInt("dbt", value); }

        /// <summary>
        /// The day (DateMgr day start) the dice were last settled (DiceMapInfoSystem.BalanceDice).
        /// </summary>
        public int BalanceDay { get => GetInt("bd"); set => SetInt("bd", value); }

        public bool AutoMove { get => GetBoolean("auto"); set => SetBoolean("auto", value); }

        public List<int> ScoreShopList { get => GetIntList("ssl"); set => Set("ssl", value); }

        public DData AchieveRecords { get => GetData("ach"); set => SetData("ach", value); }

        public DData MatchTimes { get => GetData("mt"); set => SetData("mt", value); }

        public DData BuffTimes { get => GetData("buff"); set => SetData("buff", value); }

        public DData MatchTempData { get => GetData("mtd"); set => SetData("mtd", value); }

        public DData MatchMapData { get => GetData("mmd"); set => SetData("mmd", value); }

        public string MatchGuid { get => GetString("mg"); set => SetString("mg", value); }

        public DData MatchMapBonus { get => GetData("mmb"); set => SetData("mmb", value); }

        public DData MatchCostMapBonus { get => GetData("mcb"); set => SetData("mcb", value); }

        public bool InMatchMap { get => GetBoolean("inm"); set => SetBoolean("inm", value); }

        public bool Arrested { get => GetBoolean("arr"); set => SetBoolean("arr", value); }

        public bool MatchReturn { get => GetBoolean("mr"); set => SetBoolean("mr", value); }

        public int MatchType { get => GetInt("mtp"); set => SetInt("mtp", value); }

        public int MatchBrokenScore { get => GetInt("mbs"); set => SetInt("mbs", value); }

        public bool Flawless { get => GetBoolean("fl"); set => SetBoolean("fl", value); }

        public int MatchPosIndex { get => GetInt("mpos", 1); set => SetInt("mpos", value); }

        public DData GuardenBonus { get => GetData("gb"); set => SetData("gb", value); }

        public List<string> ArrestedList { get => DB.QueryStringList("al"); set => Set("al", value); }

        public List<string> EnemyList { get => DB.QueryStringList("el"); set => Set("el", value); }

        /// <summary>
        /// The occupied nodes of the role's own board: index → {"guid", "type"} (type 1: broken).
        /// </summary>
        public DData EventOccupationData { get => GetData("eod"); set => SetData("eod", value); }

        public int GetAchieveRecord(int group) => AchieveRecords?.QueryInt(group.ToString()) ?? 0;

        public void SetAchieveRecord(int group, int level)
        {
            DData records = AchieveRecords ?? new DData();
            records.SetInt(group.ToString(), level);
            AchieveRecords = records;
        }

        public int GetMatchTimes(int type) => MatchTimes?.QueryInt(type.ToString()) ?? 0;

        public void SubMatchTimes(int type, int times)
        {
            DData matchTimes = MatchTimes ?? new DData();
            matchTimes.SetInt(type.ToString(), matchTimes.QueryInt(type.ToString()) - times);
            MatchTimes = matchTimes;
        }

        /// <summary>
        /// The position on the board played: the match board's inside a match, else the role's own.
        /// </summary>
        public int GetPosIndex() => InMatchMap ? MatchPosIndex : PosIndex;

        /// <summary>
        /// The level of the match board (isMatch) or of the role's own board.
        /// </summary>
        public int GetMapLevel(bool isMatch) => isMatch ? MatchMapData?.QueryInt("p1") ?? 0 : Level;
    }
}

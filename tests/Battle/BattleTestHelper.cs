using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using ETModel;

namespace ETServer.Tests
{
    /// <summary>
    /// Teams and checks as a game process sends them (the rows are Data/'s made-up battle rows),
    /// and a battle field entered from a check and stepped frame by frame.
    /// </summary>
    public static class BattleTestHelper
    {
        public const int Castle = 90001, Army = 91011, Lancer = 12001, Knight = 12003, Cleric = 12004, Warlock = 12005;

        public const int Berserker = 13001, Rogue = 13002, Bomber = 21004;

        /// <summary>
        /// A side of a check: {"team": {TeamType, SlotInfos: [{Slot, UnitId, Level}]}}.
        /// </summary>
        public static DData Team(params (int slot, int unitId)[] slots)
        {
            List<DData> list = slots.Select(s => new DData("Slot", s.slot, "UnitId", s.unitId, "Level", 1)).ToList();
            return new DData("team", new DData("TeamType", (int)TeamType.Main, "SlotInfos", list));
        }

        /// <summary>
        /// A PVP check of two small teams: castle, two guards and a charger against castle, a guard
        /// and two chargers.
        /// </summary>
        public static DData PvpCheck(long seed)
        {
            return new DData("type", (int)ServerCheckType.PVP, "seed", seed,
                "team", Team((10000, Castle), (101, Lancer), (102, Knight), (201, Berserker)),
                "eteam", Team((10000, Castle), (101, Lancer), (201, Berserker), (202, Rogue)));
        }

        /// <summary>
        /// A tower check as the balance test makes it: the level in "fill", its enemies as "eteam".
        /// </summary>
        public static DData TowerCheck(int level)
        {
            LevelHelper levels = SingleComponent<LevelHelper>.Instance;
            return new DData("type", (int)ServerCheckType.Tower, "seed", 1L, "team", PvpCheck(1).QueryData("team"),
                "fill", new DData("lv", level), "eteam", levels.GetLevelTeam(levels.GetLevel(50000, level)));
        }

        public static BaseBattleField Enter(DData team, DData eteam, params ABattleInput[] inputs)
        {
            BaseBattleField field = SingleEntity<BattleMgr>.Instance.CreateField(BattleType.PVE);
            DData args = new DData("seed", 7L, "team", team, "eteam", eteam, "tacticList", new List<int> { 0 });
            args.Set("inputs", inputs.Select(i => i.Serialize()).ToList());
            field.Enter(args);
            return field;
        }

        public static SubUnit Unit(this BaseBattleField field, int unitId, BattleCamp camp = BattleCamp.Player)
        {
            return field.BattleUnit.GetUnits().First(u => u.UnitId == unitId && u.RealCamp == camp);
        }

        public static void Steps(this BaseBattleField field, int frames)
        {
            for (int i = 0; i < frames; i++)
                field.Step();
        }
    }
}

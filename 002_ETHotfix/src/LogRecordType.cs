/*
 * String keys for player log records, and checks on each key made against static sets and a table.
 * The checks tell whether a key is a server record, a zone or area server record, whether it has a
 * list and how large that list is, and whether it is a draw record. Each check is a separate
 * lookup, so a caller that needs several answers must call each method.
 */
using ETHotfix;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The keys run from "p1" to "p29" with "p5" unused, plus "draw".
    /// </summary>
    public class LogRecordType
    {
        /// <summary>
        /// 排位
        /// </summary>
        public const string Ladder = "p1";

        /// <summary>
        /// 天梯
        /// </summary>
        public const string Tower = "p2";

        /// <summary>
        /// 讨伐之塔
        /// </summary>
        public const string RaceTower = "p3";

        /// <summary>
        /// 普通关卡
        /// </summary>
        public const string Normal = "p4";

        /// <summary>
        /// 遗迹抽奖记录
        /// </summary>
        public const string RemnantDraw = "p6";

        /// <summary>
        /// 秘愿寻访
        /// </summary>
        public const string WishDraw = "p7";

        /// <summary>
        /// 神秘寻访
        /// </summary>
        public const string WishDraw2 = "p8";

        /// <summary>
        /// 秘愿寻访3
        /// </summary>
        public const string WishDraw3 = "p9";

        // 3-19 巅峰王座
        public const string CastlePeak = "p10";

        // 赛区段位赛对手记录
        public const string ZoneDan = "p11";

        // 3-14 巅峰对决
        public const string RallyMatch = "p12";

        // 3-12 主城练兵场 最高等级
        public const string CastleTrainCamp = "p13";

        // 3-12 主城练兵场 低等级玩家
        public const string CastleTrainCampLow = "p14";

        // 3-12 主城练兵场 高等级玩家
        public const string CastleTrainCampHight = "p15";

        // 3-18 净化之境
        public const string GodRegion = "p16";

        // 3-17 试炼遗迹-单塔
        public const string TrialTowerSingle = "p17";

        // 3-17 试炼遗迹-团队
        public const string TrialTowerAll = "p18";

        //3-23 赛区争霸
        public const string ZoneCup = "p19";

        //3-24 赛区 军团杯
        public const string ZoneLegionCup = "p20";

        //3-29 圣物库抽奖
        public const string HolyVaultDraw = "p21";

        //3-35 跨赛区-血神坠落
        public const string AreaGodFall = "p22";

        //3-39 星环寻访
        public const string ShapeDraw = "p23";

        //3-40 王座寻访
        public const string ThroneDraw = "p24";

        //3-42 赛区-异星天机
        public const string ZoneDestinyArena = "p25";

        //3-44 充值受益
        public const string ChargeLog = "p26";

        //3-46 营地攻防战-进攻
        public const string CampWarBattle = "p27";

        //3-46 营地攻防战-战场论剑
        public const string CampWarBattlefield = "p28";

        //3-61 天赋试炼
        public const string TacticalTrial = "p29";

        /// <summary>
        /// 十连抽抽卡记录
        /// </summary>
        public const string DrawRecord = "draw";
        

        /// <summary>
        /// 保存在服务器上的记录值，只允许读
        /// 不允许保存在客户端，保存在客户端容易被篡改
        /// </summary>
        private static readonly HashSet<string> s_ServerRecords = new HashSet<string>()
        {
            WishDraw,
            WishDraw2,
            WishDraw3,
            CastleTrainCampLow,
            CastleTrainCampHight,
            RemnantDraw,
            HolyVaultDraw,
            ShapeDraw,
            ThroneDraw,
            CampWarBattlefield,
        };

        /// <summary>
        /// Every key here is also in s_ServerRecords, so a key that passes IsZoneServerRecord also
        /// passes IsServerRecord.
        /// </summary>
        private static readonly HashSet<string> s_ZoneServerRecords = new HashSet<string>()
        {
            WishDraw,
            WishDraw3,
            ShapeDraw,
            ThroneDraw,
        };

        /// <summary>
        /// Both keys are also server records, and neither is in the zone set, so the zone and area
        /// sets share no key.
        /// </summary>
        private static readonly HashSet<string> s_AreaServerRecords = new HashSet<string>()
        {
            CastleTrainCampLow,
            CastleTrainCampHight,
        };

        /// <summary>
        /// Twenty-seven keys; DrawRecord and ZoneLegionCup are not in this list.
        /// </summary>
        public static readonly string[] All =
        {
            Ladder,
            Tower,
            Normal,
            RemnantDraw,
            WishDraw,
            WishDraw2,
            WishDraw3,
            RaceTower,
            CastlePeak,
            ZoneDan,
            RallyMatch,
            CastleTrainCamp,
            CastleTrainCampLow,
            CastleTrainCampHight,
            GodRegion,
            TrialTowerSingle,
            TrialTowerAll,
            ZoneCup,
            HolyVaultDraw,
            AreaGodFall,
            ShapeDraw,
            ThroneDraw,
            ZoneDestinyArena,
            ChargeLog,
            CampWarBattle,
            CampWarBattlefield,
            TacticalTrial,
        };

        /// <summary>
        /// List capacity for each key. Most are 20; Tower, Normal, RaceTower and the two trial
        /// tower keys are 1; ZoneCup is 12; and the largest is CampWarBattlefield at 100.
        /// ZoneLegionCup has no entry.
        /// </summary>
        private static readonly Dictionary<string, int> s_ListRecords = new Dictionary<string, int>()
        {
            { Ladder, 20 },
            { Tower, 1 },
            { Normal, 1 },
            { RaceTower, 1 },
            { RemnantDraw, 20 },
            { WishDraw, 20 },
            { WishDraw2, 20 },
            { WishDraw3, 20 },
            { CastlePeak, 20 },
            { ZoneDan, 20 },
            { RallyMatch, 20 },
            { CastleTrainCamp, 20 },
            { CastleTrainCampLow, 20 },
            { CastleTrainCampHight, 20 },
            { GodRegion, 20 },
            { TrialTowerSingle, 1 },
            { TrialTowerAll, 1 },
            { ZoneCup, 12 },
            { HolyVaultDraw, 50 },
            { AreaGodFall, 40 },
            { ShapeDraw, 20 },
            { ThroneDraw, 20 },
            { ZoneDestinyArena, 20 },
            { DrawRecord, 20 },
            { ChargeLog, 20 },
            { CampWarBattle, 40 },
            { CampWarBattlefield, 100 },
            { TacticalTrial, 20 },
        };

        /// <summary>
        /// HashSet string lookups are exact and case-sensitive, so "P1" does not match "p1".
        /// </summary>
        public static bool IsServerRecord(string type)
        {
            return s_ServerRecords.Contains(type);
        }

        public static bool IsZoneServerRecord(string type)
        {
            return s_ZoneServerRecords.Contains(type);
        }

        public static bool IsAreaServerRecord(string type)
        {
            return s_AreaServerRecords.Contains(type);
        }

        public static bool IsListRecord(string type)
        {
            return s_ListRecords.ContainsKey(type);
        }

        /// <summary>
        /// A key with no entry, such as "p20", returns 0; use IsListRecord to tell whether the key
        /// has a list at all.
        /// </summary>
        public static int GetListCapacity(string type)
        {
            if(s_ListRecords.TryGetValue(type, out int count))
            {
                return count;
            }
            return 0;
        }

        /// <summary>
        /// Only the first letter is checked: "draw" passes and every "p" key fails. A null type
        /// throws.
        /// </summary>
        public static bool IsDrawRecord(string type)
        {
            return type.StartsWith("d");
        }
    }
}

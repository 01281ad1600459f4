/*
 * Holds the destiny-arena constants and builds its schedule. CreateTimer chains timer nodes over
 * 28 days in two 14-day seasons: each day after the first gets a start node, most days get a daily
 * balance and reward pair, and days 14 and 28 get a season balance and reward pair instead,
 * followed by a final Finish node. Node states come from DestinyArenaState.GetDayState, which
 * packs the day and step into one int. The class also maps cup days to rounds, builds and parses
 * robot guids, and assembles a seeded random robot team.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    public class DestinyArenaConfig
    {
        public const string StartTime = "20260601000000";

        //竞技周期
        public const int PeriodDays = 7;

        //排行容量
        public const int RankCapacity = 256;

        //未达标rank
        public const int UnrankedRank = RankCapacity + 1;

        //匹配池容量
        public const int MatchPoolSize = 15;
        
        //可匹配对手数
        public const int MatchTargetCount = 4;

        //战斗邀请物品
        public const int ChallengeTicketItem = 1233;

        //战斗邀请消耗
        public const int ChallengeTicketCost = 1;

        //赛季冻结时间
        public const int BalanceRewardDelay = 300;

        //战斗时间
        public const int InBattleTime = 300;

        public const int RobotDisplayModel = 30037;

        public const string RobotGuidPrefix = "Robot";

        //玩法日
        public static readonly List<int> PlayDays = new List<int>{1,3,5};

        /// <summary>
        /// Builds the schedule with CreateTimer, then sets the handler, an offset of 90 and the
        /// debug and skip flags before calling Start, and returns the started timer to the caller.
        /// </summary>
        public static ChainTimer StartClient(Action<ChainTimer> handler)
        {
            var timer = CreateTimer();

            timer.SetHandler(handler)
                .SetOffset(90)
                .ConfigDebug(true)
                .ConfigSkipLoop(true)
                .ConfigSkipNode(true)
                .Start();

            return timer;
        }

        public static ChainTimer CreateTimer()
        {
            var timer = ChainTimer.Create("DestinyArena");

            // Begin and SeasonBegin both sit at offset 0, with SeasonBegin appended right behind
            // Begin.
            timer.SetTime(StartTime)
                .SetInterval(1, TimeUnitType.Day)
                .ConfigSkipLoop(true)
                .AddNode(0, DestinyArenaState.Begin)
                .AppendNode(0, DestinyArenaState.SeasonBegin); //赛季开启

            // Day 14 is left out of this loop because it closes the season with SeasonBalance and
            // SeasonReward instead of the daily pair, and the second season repeats the same
            // layout for days 15 to 28.
            for (int day = 1; day <= 13; ++day)
            {
                AppendDayNode(timer, day);
            }

            AppendDayStartNode(timer, 14);
            AppendSeasonBalanceNode(timer, 14);

            // 14 * SecondOfDay is the start of day 15, which is the same offset that day 15's
            // DailyStart node gets in the next loop.
            timer.AddNode(NumHelper.SecondOfDay * 14, DestinyArenaState.SeasonBegin2); //第二赛季开启

            for (int day = 15; day <= 27; ++day)
            {
                AppendDayNode(timer, day);
            }

            AppendDayStartNode(timer, 28);
            AppendSeasonBalanceNode(timer, 28);

            timer.AppendNode(1500, DestinyArenaState.Finish);

            return timer;
        }

        //每日重置节点
        private static void AppendDayStartNode(ChainTimer timer, int day)
        {
            // Day 1 or lower gets no DailyStart node, and day 5's node sits at 4 * SecondOfDay,
            // the start of that day.
            if (day <= 1) return;
            timer.AddNode((day - 1) * NumHelper.SecondOfDay, DestinyArenaState.GetDayState(day, DestinyArenaState.DailyStart));
        }

        //每日发奖节点
        private static void AppendDayNode(ChainTimer timer, int day)
        {
            //day是从1开始,到28结束的
            var seconds = (day - 1) * NumHelper.SecondOfDay;//当天开始时间

            if (day > 1)
            {
                AppendDayStartNode(timer, day);
            }

            // The balance node sits 82800 + 1800 = 84600 past the day's start and the reward node
            // is appended InBattleTime behind it, so each day runs DailyStart, DailyBalance,
            // DailyReward in that order.
            timer.AddNode(seconds + 82800 + 1800, DestinyArenaState.GetDayState(day, DestinyArenaState.DailyBalance)); //结算状态
            timer.AppendNode(InBattleTime, DestinyArenaState.GetDayState(day, DestinyArenaState.DailyReward));
        }

        private static void AppendSeasonBalanceNode(ChainTimer timer, int day)
        {
            // Uses the same offsets as the daily pair, but the season states carry no day number.
            timer.AddNode((day - 1) * NumHelper.SecondOfDay + 82800 + 1800, DestinyArenaState.SeasonBalance); //结算状态
            timer.AppendNode(InBattleTime, DestinyArenaState.SeasonReward);
        }

        //可创建杯赛的玩法日
        public static bool CanCreateCup(int day)
        {
            // Cup days are 3, 7 and 11 in season one and the same days plus 14 in season two,
            // which are exactly the days for which GetCupSeasonRound returns 1, 2 or 3.
            return day == 3 || day == 7 || day == 11 || day == 17 || day == 21 || day == 25;
        }

        //杯赛阶段
        public static int GetCupSeasonRound(int day)
        {
            if (day == 3 || day == 17) return 1;
            if (day == 7 || day == 21) return 2;
            if (day == 11 || day == 25) return 3;
            return 0;
        }

        
        //斗士机器人guid规则
        public static string BuildDestinyArenaRobotGuid(int rank)
        {
            // Rank 12 gives "Robot12", and TryGetDestinyArenaRobotRank reads such a guid back only
            // when the rank is above 0.
            return $"{RobotGuidPrefix}{rank}";
        }

        //是否是斗士机器人guid
        public static bool IsDestinyArenaRobotGuid(string guid)
        {
            int rank;
            return TryGetDestinyArenaRobotRank(guid, out rank);
        }

        //获取斗士机器人guid中的排名[如果不满足guid规则返回false和0]
        public static bool TryGetDestinyArenaRobotRank(string guid, out int rank)
        {
            rank = 0;
            
            if (string.IsNullOrEmpty(guid)) return false;
            if (!guid.StartsWith(RobotGuidPrefix, StringComparison.Ordinal)) return false;

            string digit = guid.Substring(RobotGuidPrefix.Length);

            // Requiring only digits refuses the signs and spaces that int.TryParse would accept,
            // as in "Robot-5". A bare "Robot" leaves an empty string, which passes this check but
            // then fails TryParse.
            if (!digit.All(char.IsDigit)) return false;

            // Digits that overflow an int fail TryParse and "Robot0" fails rank > 0, so both
            // return false.
            return int.TryParse(digit, out rank) && rank > 0;
        }

        /// <summary>
        /// removeList holds unit ids already used by earlier calls: it filters the guard and
        /// charger pools here and receives each id picked, so later teams built with the same list
        /// skip those units.
        /// </summary>
        public static DData GetRandomRobot(int rank, int teamType, ref List<int> removeList)
        {
            DData robotInfo = new DData();
            
            const int level = 80;
            const int chargerLevel = 255;
            const int guardLevel = 255;
            const int chargerQuality = 5;
            const int guardQuality = 5;
            
            
            List<DData> slotInfos = new List<DData>();
            // The seed is rank + teamType, so any two calls with equal sums share a seed.
            using (RandomX random = RandomX.Get((long)(rank + teamType)))
            {
                //兽皇
                slotInfos.Add(new DData("Slot", 10000, "UnitId", 90001, "Level", level));
                
                //星盘形态
                robotInfo.Add("Shape", CommonConfig.RobotShape[random.Next(CommonConfig.RobotShape.Length)]);
                
                //兵种
                slotInfos.Add(SingleComponent<SlotHelper>.Instance.BuildSlot(301, CommonConfig.RobotArmy[random.Next(CommonConfig.RobotArmy.Length)], level, quality:2));
                
                //盔甲
                slotInfos.Add(SingleComponent<SlotHelper>.Instance.BuildSlot(304, CommonConfig.RobotArmor[random.Next(CommonConfig.RobotArmor.Length)], level, quality:2));
                
                //炮塔
                slotInfos.Add(SingleComponent<SlotHelper>.Instance.BuildSlot(302, CommonConfig.RobotTurret[random.Next(CommonConfig.RobotTurret.Length)], level, quality:2));

                //守护兽装备
                List<int> guardList = UnitConfigCategory.Instance.GetUnitIdList(UnitType.Guard, Quality.Orange, true);
                // Walks backwards so that RemoveAt does not shift entries still to be checked.
                for (int i = guardList.Count-1; i >=0; i--)
                {
                    if (UnitConfigCategory.Instance.GetRobotDisable(guardList[i]) || removeList.Contains(guardList[i]))
                    {
                        guardList.RemoveAt(i);
                    }
                }
                int needNum = teamType == 1502 ? 6 : 4;
                // SelectNFromM gives indices into guardList, and pick i goes to slot
                // GuardRoboteSlot[i], so that array needs an entry for each pick.
                int[] guardRoboteSlot = random.SelectNFromM(guardList.Count, needNum);
                for (int i = 0; i < guardRoboteSlot.Length; i++)
                {
                    slotInfos.Add(new DData("Slot", GlobalConstant.GuardRoboteSlot[i], "UnitId", guardList[guardRoboteSlot[i]], "Level", guardLevel, "Quality", guardQuality, "HolyItemLv", 0));
                    removeList.Add(guardList[guardRoboteSlot[i]]);
                }
                guardList.Clear();

                //奇迹兽装备
                List<int> chargerList = UnitConfigCategory.Instance.GetUnitIdList(UnitType.Charger, Quality.Orange, true);
                for (int i = chargerList.Count - 1; i >= 0; i--)
                {
                    if (UnitConfigCategory.Instance.GetRobotDisable(chargerList[i]) || removeList.Contains(chargerList[i]))
                    {
                        chargerList.RemoveAt(i);
                    }
                }

                int[] chargerRoboteSlot = random.SelectNFromM(chargerList.Count, 1);
                for (int i = 0; i < chargerRoboteSlot.Length; i++)
                {
                    slotInfos.Add(new DData("Slot", GlobalConstant.ChargerRoboteSlot[i], "UnitId", chargerList[chargerRoboteSlot[i]], "Level", chargerLevel, "Quality", chargerQuality, "HolyItemLv", 0));
                    removeList.Add(chargerList[chargerRoboteSlot[i]]);
                }

                robotInfo.Add("Icon", RobotDisplayModel);
            }

            robotInfo.Add("TeamType", teamType);
            robotInfo.Add("SlotInfos", slotInfos);
            robotInfo.Add("IsRobot", true);
            return new DData("team", robotInfo);
        }
    }
}

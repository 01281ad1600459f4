/*
 * Per-role logic for the 魔渊鏖战 theme. StartVoidClash prepares a round: it reads the shared stage
 * from the theme rank handler and creates the three VoidClash teams. It then resets the three
 * level and score slots, builds nine recommended levels and restores the saved lineups. Levels are
 * stored as storey * 100 + wave, written by AddVoidClashNewLevel and decoded by the getters, and
 * MaxScore keeps the best total of NewScore1 to 3. SaveVoidClashTeams and RestoreVoidClashTeams
 * round-trip the lineups through the player profile, keyed by boss id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;
using MongoDB.Bson;
using Math = System.Math;

namespace ETHotfix
{
    public static partial class ThemeExtension
    {
        /// <summary>
        /// 开始魔渊鏖战
        /// </summary>
        /// <param name="voidClashBattle"></param>
        public static void StartVoidClash(this VoidClashBattle voidClashBattle)
        {
            // The stage is shared through the rank handler. Without it, nothing is reset and an
            // error naming the role and the theme id is logged.
            IThemeRankHandler rankHandler = ThemeComponentSystem.GetRankHandler(SingleComponent<ThemeComponent>.Instance, voidClashBattle.ID);
            if (rankHandler == null)
            {
                Log.Error($"玩家：{voidClashBattle.Domain.Guid}：魔渊鏖战/{voidClashBattle.ID}初始化失败：{DateMgr.Game.NowFormat}");
                return;
            }

            var rankData = rankHandler as Theme_VoidClashBattle;
            // The current stage is copied from the rank data, and the lineup restore at the end
            // uses the same stage to pick its three bosses.
            voidClashBattle.ShareProgValue = rankData.Stage;
            int item = voidClashBattle.GetConfig().GetItem();
            // DropItem is called with the theme name only when the role holds any of the theme's
            // item.
            if (voidClashBattle.Domain.GetItemNum(item) > 0)
            {
                voidClashBattle.Domain.DropItem(item, "魔渊鏖战");
            }
            // Teams 53, 54 and 55 are created only when missing, so a repeat start keeps existing
            // teams.
            if(!voidClashBattle.Domain.ExistTeam(53))
            {
                voidClashBattle.Domain.Teams.Create(53);
            }
            if (!voidClashBattle.Domain.ExistTeam(54))
            {
                voidClashBattle.Domain.Teams.Create(54);
            }
            if (!voidClashBattle.Domain.ExistTeam(55))
            {
                voidClashBattle.Domain.Teams.Create(55);
            }

            // Each level slot restarts at 100, which decodes as storey 1, wave 0. MaxLevel 300
            // equals the sum of the three starting slots, so GetVoidClashMaxLevel starts at (3,
            // 0).
            voidClashBattle.NewLevel1 = 100;
            voidClashBattle.NewLevel2 = 100;
            voidClashBattle.NewLevel3 = 100;
            voidClashBattle.NewScore1 = 0;
            voidClashBattle.NewScore2 = 0;
            voidClashBattle.NewScore3 = 0;
            voidClashBattle.MaxScore = 0;
            voidClashBattle.MaxLevel = 300;
            voidClashBattle.Recommend = new List<int>();
            voidClashBattle.RecommendEx = new List<int>();
            voidClashBattle.Failure = new List<int>();
            voidClashBattle.AutoLevel = new List<int>();
            // level defaults to the Level of the config with the largest id. The loop replaces it
            // with the Level of the first config, in Values order, whose Id is at least the role's
            // TowerLevel.
            int level = VoidClashBattleLevelConfigCategory.Instance.Get(VoidClashBattleLevelConfigCategory.Instance.MaxId).Level;
            foreach (var config in VoidClashBattleLevelConfigCategory.Instance.Values)
            {
                if (voidClashBattle.Domain.Profile.TowerLevel <= config.Id)
                {
                    level = config.Level;
                    break;
                }
            }
            // Nine entries are built, one for each boss in the flat BossId array of three stages
            // with three bosses each. Recommend, RecommendEx, Failure and AutoLevel are then
            // indexed by (stage - 1) * 3 + index - 1.
            for (int i = 1; i <= 9; i++)
            {
                int bossLevel = voidClashBattle.Domain.GetRecord(1089, GetVoidClashBossId(voidClashBattle, i));
                // A record of 0 or 1 halves to 0, so the tower-based level is used instead. Level
                // 301 gives (301 - 1) / 2 = 150, which is kept because it is at least 120; level
                // 200 gives 99, which becomes 0. A record of 240 recommends 120.
                if (bossLevel == 0 || bossLevel / 2 == 0)
                {
                    int oldLevel = (level - 1) / 2;
                    voidClashBattle.Recommend.Add(oldLevel >= 120 ? oldLevel : 0);
                }
                else
                {
                    voidClashBattle.Recommend.Add(bossLevel / 2);
                }
                
                // RecommendEx starts as a copy of Recommend, Failure starts at 0 and AutoLevel at
                // 50 for each boss.
                voidClashBattle.RecommendEx.Add(voidClashBattle.Recommend[i - 1]);
                voidClashBattle.Failure.Add(0);
                voidClashBattle.AutoLevel.Add(50);
            }
            voidClashBattle.Recommend = voidClashBattle.Recommend;
            voidClashBattle.RecommendEx = voidClashBattle.RecommendEx;
            voidClashBattle.Failure = voidClashBattle.Failure;
            voidClashBattle.AutoLevel = voidClashBattle.AutoLevel;


            // 还原阵容
            RestoreVoidClashTeams(voidClashBattle, rankData.Stage);

        }

        /// <summary>
        /// 保存魔渊鏖战阵容到角色（每波折叠后调用，无论通关与否）
        /// 存储结构：{ "BossId": { "Shape": int, "SlotInfos": [{"IID": long, "Slot": int}, ...] } }
        /// </summary>
        public static void SaveVoidClashTeams(this VoidClashBattle battle)
        {
            // Saving is skipped when the theme is closed or the shared stage is 0 or 4, the same
            // stages RestoreVoidClashTeams ignores.
            if (battle == null || !battle.IsOpening()) return;

            var rankHandler = ThemeComponentSystem.GetRankHandler(SingleComponent<ThemeComponent>.Instance, battle.ID);
            if (rankHandler == null) return;
            var rankData = rankHandler as Theme_VoidClashBattle;
            if (rankData.Stage == 0 || rankData.Stage == 4) return;

            var role = battle.Domain;
            var player = role?.Player;
            if (player?.Profile == null) return;

            var teamData = player.Profile.VoidClashTeam;
            // Existing entries are kept and only the current stage's bosses are overwritten, so
            // lineups saved for bosses of other stages survive.
            if (teamData == null) teamData = new DData();

            for (int i = 1; i <= 3; i++)
            {
                int bossId = battle.GetVoidClashBossId(rankData.Stage, i);
                if (bossId <= 0) continue;

                // Slot i maps to team type VoidClash1 + i - 1, so bosses 1, 2 and 3 of a stage use
                // VoidClash1, VoidClash2 and VoidClash3.
                var type = (TeamType)(TeamType.VoidClash1 + i - 1);
                var team = role.GetTeam(type);
                if (team == null) continue;

                var bossTeamData = new DData();
                bossTeamData.SetInt("Shape", team.Shape);

                // 优化：保存为 [{"IID": xxx, "Slot": 1}, {"IID": yyy, "Slot": 2}]
                var slotInfos = new List<DData>();
                var rawSlotInfos = team.GetSlotInfos();
                if (rawSlotInfos != null)
                {
                    foreach (var info in rawSlotInfos)
                    {
                        // Only the IID and Slot of each raw slot entry are stored.
                        slotInfos.Add(new DData("IID", info.QueryLong("IID"), "Slot", info.QueryInt("Slot")));
                    }
                }
                bossTeamData.Set("SlotInfos", slotInfos);

                // The key is the boss id as a string, so reaching the same boss again finds its
                // lineup.
                teamData.Set(bossId.ToString(), bossTeamData);
            }

            // Assigning the field back also stores a newly created DData when the profile had
            // none.
            player.Profile.VoidClashTeam = teamData;
        }

        /// <summary>
        /// 还原魔渊鏖战阵容（开始挑战时调用）
        /// </summary>
        public static void RestoreVoidClashTeams(this VoidClashBattle battle, int stage)
        {
            // Stages 0 and 4 have no boss lineups to restore; an absent or empty profile store
            // also ends the call.
            if (battle == null || !battle.IsOpening()) return;
            if (stage == 0 || stage == 4) return;

            var role = battle.Domain;
            var player = role?.Player;
            var teamData = player?.Profile?.VoidClashTeam;
            if (teamData == null || teamData.Count <= 0) return;

            for (int i = 1; i <= 3; i++)
            {
                int bossId = battle.GetVoidClashBossId(stage, i);
                if (bossId <= 0) continue;

                var bossTeamData = teamData.QueryData(bossId.ToString());
                // A boss with no saved entry keeps its current team untouched.
                if (bossTeamData == null || bossTeamData.Count <= 0) continue;

                var type = (TeamType)(TeamType.VoidClash1 + i - 1);
                var team = role.GetTeam(type);
                if (team == null) continue;

                // 清空当前阵容的所有单位
                var currentIIDs = new List<int>(team.IID2Slot.Values);
                // The current members are copied into a list first, so UnitDown runs over a fixed
                // snapshot while the team changes.
                for (int j = 0; j < currentIIDs.Count; j++)
                {
                    team.UnitDown(currentIIDs[j]);
                }

                // 恢复形状
                team.SetShape(bossTeamData.QueryInt("Shape"));

                // 优化：按 Slot 升序恢复，确保 1 -> 2 -> 3 的顺序，保障站位不错乱且坐骑（槽位 3）在正确位置
                var slotInfos = bossTeamData.QueryDataList("SlotInfos");
                if (slotInfos != null)
                {
                    slotInfos.Sort((a, b) => a.QueryInt("Slot").CompareTo(b.QueryInt("Slot")));

                    foreach (var info in slotInfos)
                    {
                        long iid = info.QueryLong("IID");
                        int slot = info.QueryInt("Slot");
                        // Entries with a zero IID or slot are skipped, and so are units the player
                        // no longer has. A restored team can therefore hold fewer members than
                        // were saved.
                        if (iid > 0 && slot > 0)
                        {
                            var unit = player.GetUnit(iid);
                            if (unit != null)
                            {
                                team.UnitUp(slot, unit);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取当前挑战Bos的Id
        /// </summary>
        /// <param name="battle"></param>
        /// <param name="index">从1开始</param>
        /// <returns></returns>
        public static int GetVoidClashBossId(this VoidClashBattle battle, int state, int index)
        {
            // A zero state or index yields 0, which both lineup methods treat as no boss. Stage 2,
            // index 3 reads BossId[(2 - 1) * 3 + 3 - 1] = BossId[5].
            if (index == 0 || state == 0)
                return 0;
            var cfg = VoidClashBattleConfigCategory.Instance.Get(battle.ID);
            if (cfg != null)
            {
                return cfg.BossId[(state - 1) * 3 + index - 1];
            }
            return 0;
        }

        /// <summary>
        /// 获取挑战Bos的Id
        /// </summary>
        /// <param name="battle"></param>
        /// <returns></returns>
        public static int GetVoidClashBossId(this VoidClashBattle battle, int index)
        {
            // Here index runs over the whole flat array, 1 to 9 in StartVoidClash, reading
            // BossId[index - 1]; a missing config gives 0.
            var cfg = VoidClashBattleConfigCategory.Instance.Get(battle.ID);
            if (cfg != null)
            {
                return cfg.BossId[index - 1];
            }
            return 0;
        }

        /// <summary>
        /// 获取新挑战层数
        /// </summary>
        /// <param name="battle"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static (int, int) GetVoidClashNewLevel(this VoidClashBattle battle, int index)
        {
            (int, int) value = (0, 0);
            // Decodes storey * 100 + wave, so 203 gives (2, 3); an index outside 1 to 3 returns
            // (0, 0).
            switch (index)
            {
                case 1:
                    value = (battle.NewLevel1 / 100, battle.NewLevel1 % 100);
                    break;
                case 2:
                    value = (battle.NewLevel2 / 100, battle.NewLevel2 % 100);
                    break;
                case 3:
                    value = (battle.NewLevel3 / 100, battle.NewLevel3 % 100);
                    break;

            }
            return value;
        }

        /// <summary>
        /// The recommended storey is used while the slot is untouched, meaning its level is (1, 0),
        /// its score is 0 and the Recommend entry at (state - 1) * 3 + index - 1 is above 1. With
        /// state 2, index 1 and Recommend[3] = 150 the result is (150, 0); otherwise the decoded
        /// level is returned.
        /// </summary>
        public static (int, int) GetVoidClashNewBattleLevel(this VoidClashBattle battle, int state, int index)
        {
            var value = battle.GetVoidClashNewLevel(index);
            int i = (state - 1) * 3 + index - 1;
            if (value.Item1 == 1 && value.Item2 == 0 && battle.GetVoidClashNewScore(index) == 0 && battle.Recommend[i] > value.Item1)
            {
                return (battle.Recommend[i], 0);
            }
            return value;
        }

        public static void AddVoidClashNewLevel(this VoidClashBattle battle, int index, int wave, int storey)
        {
            // Wave 5 rolls over to the next storey at wave 0, so storey 2 wave 5 stores 300. Any
            // other wave stores storey * 100 + wave, so storey 2 wave 3 stores 203. An index
            // outside 1 to 3 changes nothing.
            switch (index)
            {
                case 1:
                    if (wave == 5)
                    {
                        battle.NewLevel1 = (storey + 1) * 100;
                    }
                    else
                    {
                        battle.NewLevel1 = storey * 100 + wave;
                    }
                    break;
                case 2:
                    if (wave == 5)
                    {
                        battle.NewLevel2 = (storey + 1) * 100;
                    }
                    else
                    {
                        battle.NewLevel2 = storey * 100 + wave;
                    }
                    break;
                case 3:
                    if (wave == 5)
                    {
                        battle.NewLevel3 = (storey + 1) * 100;
                    }
                    else
                    {
                        battle.NewLevel3 = storey * 100 + wave;
                    }
                    break;


            }
        }

        /// <summary>
        /// 获取新挑战分数
        /// </summary>
        /// <param name="battle"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static int GetVoidClashNewScore(this VoidClashBattle battle, int index)
        {
            // An index outside 1 to 3 gives 0.
            switch (index)
            {
                case 1:
                    return battle.NewScore1;
                case 2:
                    return battle.NewScore2;
                case 3:
                    return battle.NewScore3;
            }
            return 0;
        }

        /// <summary>
        /// This is the same three-slot total that SetVoidClashNewScore compares against MaxScore.
        /// </summary>
        public static int GetVoidClashNewScore(this VoidClashBattle battle)
        {
            return battle.NewScore1 + battle.NewScore2 + battle.NewScore3;
        }

        /// <summary>
        /// 设置分数
        /// </summary>
        /// <param name="battle"></param>
        /// <param name="index"></param>
        /// <param name="score"></param>
        /// <returns></returns>
        public static bool SetVoidClashNewScore(this VoidClashBattle battle, int index, int score)
        {
            // The slot is written for any index from 1 to 3, but true is returned only when the
            // new total beats MaxScore, which is then raised. With MaxScore 500 and scores 200,
            // 150 and 100, setting slot 3 to 200 gives 550 and returns true. Other indexes write
            // nothing and return false.
            switch (index)
            {
                case 1:
                    battle.NewScore1 = score;
                    if (battle.MaxScore < battle.NewScore1 + battle.NewScore2 + battle.NewScore3)
                    {
                        battle.MaxScore = battle.NewScore1 + battle.NewScore2 + battle.NewScore3;
                        return true;
                    }
                    break;
                case 2:
                    battle.NewScore2 = score;
                    if (battle.MaxScore < battle.NewScore1 + battle.NewScore2 + battle.NewScore3)
                    {
                        battle.MaxScore = battle.NewScore1 + battle.NewScore2 + battle.NewScore3;
                        return true;
                    }
                    break;
                case 3:
                    battle.NewScore3 = score;
                    if (battle.MaxScore < battle.NewScore1 + battle.NewScore2 + battle.NewScore3)
                    {
                        battle.MaxScore = battle.NewScore1 + battle.NewScore2 + battle.NewScore3;
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// 获取最大层数
        /// </summary>
        /// <param name="battle"></param>
        /// <returns></returns>
        public static (int, int) GetVoidClashMaxLevel(this VoidClashBattle battle)
        {
            (int, int) value = (0, 0);
            // Sums the three encoded levels and decodes the sum, so 203 + 100 + 104 = 407 gives
            // (4, 7). When the sum does not exceed MaxLevel, MaxLevel is decoded instead, so the
            // result never falls below it.
            int sum = battle.NewLevel1 + battle.NewLevel2 + battle.NewLevel3;
            if (sum > battle.MaxLevel)
            {
                value = (sum / 100, sum % 100);
            }
            else
            {
                value = (battle.MaxLevel / 100, battle.MaxLevel % 100);
            }
            return value;
        }

        /// <summary>
        /// 获取最大分数
        /// </summary>
        /// <param name="battle"></param>
        /// <returns></returns>
        public static int GetVoidClashMaxScore(this VoidClashBattle battle)
        {
            // Returns the larger of MaxScore and the current three-slot total; a tie returns the
            // total.
            int sum = battle.NewScore1 + battle.NewScore2 + battle.NewScore3;
            if (battle.MaxScore <= sum)
            {
                return sum;
            }
            else
            {
                return battle.MaxScore;
            }
        }

        /// <summary>
        /// 获取商店列表
        /// </summary>
        public static List<ThemeConfig> GetVoidClashShops(this VoidClashBattle battle, int index)
        {
            // A group index with no configs gives an empty list rather than null.
            List<ThemeConfig> configs = new List<ThemeConfig>();
            var config = battle.GetCategory().GetConfigs(index);
            if (config != null)
            {
                foreach (var cfg in config.Values)
                {
                    configs.Add(cfg);
                }
            }
            return configs;
        }

        /// <summary>
        /// 检查商店
        /// </summary>
        public static string VoidClashCheckShop(this VoidClashBattle theme, Role role, int no, int num, int rank = 0)
        {
            // Checks run in order and the first failure's message key is returned: closed theme,
            // purchase count limit, purchase condition, item costs, then whatever CheckBonus
            // reports on the rewards.
            if (theme == null || !theme.IsOpening())
                return "Activity_Expired";
            ThemeConfig config = theme.GetCategory().Get(no);
            // A non-positive count or a locked entry returns the empty string, not a message key.
            if (num <= 0 || !config.IsUnlock(role, theme))
                return string.Empty;

            if (!config.IsNoLimit())
            {
                // With a Cond of 5 and 3 already bought, asking for 3 gives Activity_ShopLimit,
                // while 5 already bought gives Activity_Shopout.
                int buyTimes = theme.GetQuantity(no);
                if (buyTimes >= config.Cond)
                    return "Activity_Shopout";
                if (buyTimes + num > config.Cond)
                    return "Activity_ShopLimit";
            }

            // BuyLimet 1 needs a non-zero rank no greater than BuyLimetValue. BuyLimet 2 needs at
            // least BuyLimetValue of item 1336.
            int type = config.QueryInt("BuyLimet");
            if (type == 1)
            {
                if (rank == 0)
                {
                    return "Data_Error";
                }

                if (rank > config.QueryInt("BuyLimetValue"))
                {
                    return "Data_Error";
                }
            }
            else if (type == 2)
            {
                if (role.GetItemNum(1336) < config.QueryInt("BuyLimetValue"))
                {
                    return "Draw_NotEnough_RaceToken";
                }
            }

            // 道具不足
            string result = null;
            var costItems = config.CostItems;
            var costNums = config.CostNums;
            // Each cost is multiplied by num and checked item by item, and the first failing
            // item's result is returned.
            for (int i = 0; i < costItems.Length; i++)
            {
                result = role.CheckCostX(costItems[i], costNums[i] * num);
                if (result != null)
                    return result;
            }

            return role.CheckBonus(config.GetFinalBonusInfos());
        }

        /// <summary>
        /// 获取任务进度
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static int GetTaskProgValue(this VoidClashBattle self, int task)
        {
            // Task 108 is the join count. Task 109 is the larger of the encoded level sum and
            // MaxLevel, the same value GetVoidClashMaxLevel decodes. Other ids give 0.
            switch (task)
            {
                case 108:
                    return self.JoinTimes;
                case 109:
                    int sum = self.NewLevel1 + self.NewLevel2 + self.NewLevel3;
                    if (self.MaxLevel <= sum)
                    {
                        return sum;
                    }
                    else
                    {
                        return self.MaxLevel;
                    }
                default:
                    return 0;
            }
        }

        /// <summary>
        /// VoidClash_ScoreProg1
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static (int, int) GetScoreTaskProg(this VoidClashBattle self)
        {
            // Subtracts the three starting storeys: an encoded 407 gives (4 - 3, 7) = (1, 7), and
            // a fresh 300 gives (0, 0).
            int sum = self.GetTaskProgValue(109);
            return (sum / 100 - 3, sum % 100);
        }

        /// <summary>
        /// 检查魔渊鏖战规则
        /// </summary>
        public static string CheckVoidClashRule(this TeamEns teamEns, bool isUp)
        {
            int index = 0;
            // Maps the team's Index string to slot 1, 2 or 3. Teams outside VoidClash return null
            // and face no rule.
            if (teamEns.Index == TeamConfig.GetTeam(TeamType.VoidClash1).ToString())
            {
                index = 1;
            }
            else if (teamEns.Index == TeamConfig.GetTeam(TeamType.VoidClash2).ToString())
            {
                index = 2;
            }
            else if (teamEns.Index == TeamConfig.GetTeam(TeamType.VoidClash3).ToString())
            {
                index = 3;
            }
            if (index == 0)
                return null;
            VoidClashBattle theme = teamEns.Domain.GetVoidClash();
            if (theme == null || !theme.IsOpening())
                return null;
            // Once the slot has scored, changes are refused with VoidClash_Unit when isUp is false
            // and with VoidClash_UnitEx when it is true; null means allowed.
            if (theme.GetVoidClashNewScore(index) > 0)
            {
                if(!isUp)
                {
                    return "VoidClash_Unit";
                }
                return "VoidClash_UnitEx";
            }

            return null;
        }

        public static int GetVoidClashTaskCond(this VoidClashBattle self, ThemeTaskConfig config)
        {
            // Takes the integer average of the task group's three RecommendEx entries; group 1
            // uses entries 0 to 2.
            var avgRec = (self.RecommendEx[(config.Group - 1) * 3] + self.RecommendEx[(config.Group - 1) * 3 + 1] + self.RecommendEx[(config.Group - 1) * 3 + 2]) / 3;
            if (avgRec < 120)
            {
                return config.Cond;
            }
            else
            {
                // For an average of 160, 160 * 1.25 = 200 minus 160 / 2 = 80 gives 120, and 120 /
                // 12 * 3 = 30. cond is then 80 * 3 + (SubId - 2) * 30, so SubId 1, 2 and 3 give
                // 210, 240 and 270. A non-positive result falls back to config.Cond.
                var addCond = (int)((avgRec * 1.25f - avgRec / 2) / 12f * 3);
                var cond = avgRec / 2 * 3 + (config.QueryInt("SubId") - 2) * addCond;
                if (cond <= 0)
                    return config.Cond;

                return cond;
            }
        }

        /// <summary>
        /// 获取自动挑战收集的层数
        /// </summary>
        /// <param name="self"></param>
        /// <param name="index">下标是1下的</param>
        /// <returns></returns>
        public static int GetVoidClashAutoLevel(this VoidClashBattle self, int index)
        {
            // index is 1-based over the nine AutoLevel entries built in StartVoidClash.
            return self.AutoLevel[index - 1];
        }

        /// <summary>
        /// 禁止时间内[00点--06点]
        /// </summary>
        public static bool IsVoidClashBattleForbiddenTime(int time = 0)
        {
            if (time <= 0)
            {
                time = DateMgr.Game.Now;
            }

            var dayStartTime = DateMgr.Game.GetDayStartTime(time);

            // 21600 seconds is six hours, so the window runs from the day's start up to, but not
            // including, 06:00.
            return time >= dayStartTime && time < dayStartTime + 21600;
        }

    }
}

/*
 * Drives a reward-board task through its states. InitTask rolls a config, resets State to 0 and
 * may auto-accept. Accept sets State 1, charges the fixed cost and assigns units until FinishTime.
 * Complete sets State 2 and frees the units, and Finish pays the reward and removes the entry.
 * Timing is checked against DateMgr.Game.Now, and the Check methods return an error key, or null,
 * to gate these steps.
 */
using ETModel;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    public static class RewardBoardEnsExtension
    {
        public static void Awake(this RewardBoardEns self)
        {
            // UpdateTask runs first, so a task whose time has passed is completed and its units
            // released. Only a task still in State 1 gets its units marked assigned again.
            self.UpdateTask();
            if (self.State == 1)
            {
                self.Domain.AssignUnits(self.Units, true);
            }
        }

        public static RewardBoardConfig GetConfig(this RewardBoardEns self)
        {
            if (self.ConfigID <= 0)
                return null;
            return RewardBoardConfigCategory.Instance.Get(self.ConfigID);
        }

        public static Quality GetQuality(this RewardBoardEns self)
        {
            var config = self.GetConfig();
            // A missing config, or a ConfigID of 0 or less, reports Green.
            return config?.Quality ?? Quality.Green;
        }

        public static bool IsNoStart(this RewardBoardEns self)
        {
            return self.State == 0;
        }

        /// <summary>
        /// 任务是否已被完成
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static bool IsFinish(this RewardBoardEns self)
        {
            return self.State == 3;
        }

        /// <summary>
        /// 任务是否已被开始
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static bool IsWorking(this RewardBoardEns self, bool checktime = true)
        {
            if (self.State != 1)
                return false;
            // With checktime, a State 1 task at or past FinishTime no longer counts as working;
            // IsWaitComplete covers that case.
            if (checktime && DateMgr.Game.Now >= self.FinishTime)
                return false;
            return true;
        }

        /// <summary>
        /// 任务是否可完成
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static bool IsComplete(this RewardBoardEns self)
        {
            return self.State == 2 || self.IsWaitComplete();
        }

        public static bool IsWaitComplete(this RewardBoardEns self)
        {
            return self.State == 1 && self.FinishTime <= DateMgr.Game.Now;
        }

        /// <summary>
        /// 领取任务检查
        /// </summary>
        /// <param name="self"></param>
        /// <param name="list"> 任务选择的角色列表 </param>
        /// <returns></returns>
        public static string CheckStart(this RewardBoardEns self, long[] list)
        {
            // Returns null when the task can start; otherwise it returns the key of the first
            // failing check, in this order: config, state, cost, unit requirements.
            var config = self.GetConfig();
            if (config == null)
                return "Data_Error";
            if (!self.IsNoStart())
                return "RewardBoard_Working";
            // Same item ID and amount that Accept charges.
            if (!self.Domain.CheckCost(1271, 1500))
                return "RewardBoard_NoEnoughPoints";
            var ok = self.Domain.Player.CheckUnitRequire(list, config.NeedQuality, config.NeedRace);
            if (!ok)
                return "RewardBoard_Accept_CantAssign";
            return null;
        }

        /// <summary>
        /// 领取任务
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static string CheckFinish(this RewardBoardEns self)
        {
            if (!self.IsComplete())
            {
                // A State 1 task past its time already counts as complete, so reaching here means
                // it is still running. Any state other than 0, 1 or 2 reports Finish.
                if (self.IsNoStart())
                    return "RewardBoard_NoStart";
                else if (self.IsWorking())
                    return "RewardBoard_Working";
                else
                    return "RewardBoard_Finish";
            }
            return null;
        }

        

        /// <summary>
        /// 当销表打开时刷新任务
        /// </summary>
        /// <param name="self"></param>
        public static void InitTask(this RewardBoardEns self, int quality, bool overAuto = false, HashSet<int> types = null)
        {
            self.State = 0;
            self.Units = null;
            self.DescID = RandomX.I.Next(18);
            var day = self.Domain.Player.CreateDay;
            var ids = RewardBoardConfigCategory.Instance.GetWeights(quality, self.Domain.DrawInfo.RewardBoardRedLimit, self.Domain.DrawInfo.RewardBoardRedDiamondLimit, day, types);
            // The caller's types set is emptied after use.
            types?.Clear();
            var id = RandomX.I.Select(ids);
            // Select's result is shifted up by one: 4 becomes ConfigID 5, and anything below 0 is
            // clamped to 1.
            self.ConfigID = id + 1;
            if (self.ConfigID <= 0)
                self.ConfigID = 1;
            var config = RewardBoardConfigCategory.Instance.Get(self.ConfigID);
            // Rolling a red task resets RewardBoardRedLimit to 10 and lowers the diamond limit by
            // one, not below 0. Reward 1002 sets the diamond limit back to 3 instead. Both
            // counters feed the next GetWeights call.
            if(config.Quality == Quality.Red)
            {
                self.Domain.DrawInfo.RewardBoardRedLimit = 10;
                if (self.Domain.DrawInfo.RewardBoardRedDiamondLimit > 0)
                    self.Domain.DrawInfo.RewardBoardRedDiamondLimit -= 1;
                if(config.RewardId == 1002)
                {
                    self.Domain.DrawInfo.RewardBoardRedDiamondLimit = 3;
                }
            }
            // overAuto skips AutoAccept and leaves the task in State 0.
            if (!overAuto)
            {
                AutoAccept(self);
            }
        }

        public static void AutoAccept(this RewardBoardEns self)
        {

            var config = self.GetConfig();
            if (config == null)
                return;
            var autoQuality = self.Domain.ProfitData.GetAttr("RewardBoardAutoQuality").int_value;
            // Runs only when the profit attribute is positive and IsQualitySmallerOrEqual holds
            // between it and the task's quality.
            if (autoQuality > 0 && QualityExtension.IsQualitySmallerOrEqual(autoQuality, config.Quality))
            {
                var cells = new long[config.NeedAmount];
                var units = self.Domain.GetAssignHero();
                // The sort key places the quality number from bit 35, above UnitId in the low
                // bits.
                SortHelper.SortQ(units, ens =>
                {
                    ulong argValue = 0;
                    SortHelper.SetSortValueBits(ref argValue, 0, 10, ens.UnitId);
                    SortHelper.SetSortValueBits(ref argValue, 35, 10, UnitQualityConfigCategory.Instance.GetQualityNo(ens.Quality, ens.Config().ExQuality), false);
                    return argValue;
                });
                int index = 0;
                foreach (var unit in units)
                {
                    if (index >= config.NeedAmount)
                        break;
                    var unitConfig = unit.Config();
                    // Slots are filled in order. Each unit is tested only against the current
                    // slot's quality and race, and a unit that fails is skipped rather than tried
                    // on a later slot.
                    if (unit != null
                        && !cells.Contains(unit.IID)
                        && unitConfig != null
                        && QualityExtension.IsQualityGreaterOrEqual(unit.Quality, config.NeedQuality[index])
                        && unitConfig.UnitRace == (UnitRace)config.NeedRace[index])
                    {
                        cells[index] = unit.IID;
                        index++;
                    }
                }
                // Unfilled slots stay 0; CheckStart, including its cost check, decides whether the
                // board is accepted.
                var str = self.CheckStart(cells);
                if (string.IsNullOrEmpty(str))
                {
                    self.Accept(cells);
                }
            }
        }

        public static void UpdateTask(this RewardBoardEns self)
        {
            if (self.IsWaitComplete())
            {
                self.Complete(0);
            }
        }

        public static void Accept(this RewardBoardEns self, long[] units = null)
        {
            self.State = 1;
            self.Units = units;
            var now = DateMgr.Game.Now;
            self.StartTime = now;
            // FinishTime is the start time plus the config's Time, so GetConfig must return a
            // config here.
            self.FinishTime = now + self.GetConfig().Time;
            self.Domain.CostItem(1271, 1500, "悬赏任务", true);
            self.Domain.AssignUnits(units, true);
            self.Domain.AddDailyTaskProg(12, 1);
            self.Domain.AddTaskRecord(1083, 1);
            self.Domain.AddThemeProg(7, 1);
            self.Domain.AddRecord(1544, (int)self.GetQuality(), 1);
            
            // The third argument is 1 here, 2 in Complete and 3 in Finish.
            self.Domain.AddExtraMessage(88, self.IID, 1, units);
        }

        public static void Complete(this RewardBoardEns self, int type)
        {
            if (self.State == 1)
            {
                // Units are captured before being cleared so that AssignUnits can release them.
                // States other than 1 are left unchanged.
                var units = self.Units;
                self.State = 2;
                self.FinishType = type;
                self.FinishTime = 0;
                self.Units = null;
                self.Domain.AssignUnits(units, false);
                self.Domain.Player.AddGlobalAttrRecord(GlobalAttrRequire.AssignTask, 1, null);
  
                self.Domain.AddExtraMessage(88, self.IID, 2, units);
            }
        }
        public static void Finish(this RewardBoardEns self)
        {
            // Complete does not look at FinishTime, so a State 1 task is completed here whatever
            // the time. A State 0 task stays 0 and gets no reward.
            self.Complete(0);
            if (self.State == 2)
            {
                var dr = self.Domain;
                var config = self.GetConfig();
                dr.GiveBonus(config.RewardId, config.RewardNum, "悬赏任务");
                dr.AddExtraMessage(88, self.IID, 3);
                // The entry leaves its container once the reward is given.
                self.Container.Remove(self.Index);
            }
            
        }
    }
}

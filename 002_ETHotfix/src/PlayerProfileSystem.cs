/*
 * Tracks a PlayerProfile's progress: slot unlocks, battle chapter and level, tower level, world
 * tree coins and online reward time. Each setter stores the value, then updates derived totals,
 * global attribute records, extra messages, events, tasks and mails through the owning role,
 * Domain. Two async event handlers start and stop the online reward timer as the role enters and
 * leaves the world.
 */
using System;
using NLog;
using ETModel;

namespace ETHotfix
{
    public static class PlayerProfileSystem
    {
        #region 生命周期

        public static void Awake(this PlayerProfile self)
        {
            self.RefreshTotalPassLevel();
            self.CheckSlotUnlock();
        }

        /// <summary>
        /// Event slots are skipped. Front slots also need slot Id - 1 unlocked. A slot already
        /// unlocked, or one whose SlotUnlockValue is above the role level, is skipped. For example,
        /// at level 10, Front slot 3 with value 5 unlocks once slot 2 is. Each unlock is visible to
        /// later checks in the same pass.
        /// </summary>
        public static void CheckSlotUnlock(this PlayerProfile self)
        {
            // slot预解锁
            foreach (UnitSlotConfig config in UnitSlotConfigCategory.Instance.Values)
            {
                if (config.SlotUnlockType == SlotUnlockType.Event)
                {
                    continue;
                }

                if (config.SlotUnlockType == SlotUnlockType.Front && !self.IsSlotUnlock(config.Id - 1))
                {
                    continue;
                }
                if (self.IsSlotUnlock(config.Id) || self.Domain.Level < config.SlotUnlockValue)
                {
                    continue;
                }
                self.Domain.SetSlotUnlock(config, true);
            }
        }

        /// <summary>
        /// A null config is ignored. Otherwise the flag is stored and extra messages 74, carrying
        /// the slot id, and 67, carrying 1018, are queued on the role.
        /// </summary>
        public static void SetSlotUnlock(this Role self, UnitSlotConfig config, bool flag = true)
        {
            if (config != null)
            {
                self.Profile.SetSlotUnlock(config.Id, flag);
                self.AddExtraMessage(74, config.Id);
                self.AddExtraMessage(67, 1018);
            }
        }
        #endregion
        /// <summary>
        /// Explore balance runs both before and after. enterChapter is passed to SetBattleLevel,
        /// and when it is true that method skips its own balance, event 10004 and gift push.
        /// PassChapter records chapter - 1, so entering chapter 5 records 4.
        /// </summary>
        public static void SetBattleChapter(this PlayerProfile self, int chapter, int level, bool enterChapter = true)
        {
            self.Domain.ExploreBalance();
            self.BattleChapter = chapter;
            self.SetBattleLevel(level, enterChapter);
            self.Domain.AddExtraMessage(40);
            self.Domain.Player.SetGlobalAttrRecord(GlobalAttrRequire.PassChapter, chapter - 1);
            Game.EventSystem.Publish(10003, self.Domain);
            self.Domain.ExploreBalance();
            self.Domain.Player.CheckMails(UnlockType.MapChapter);
        }

        /// <summary>
        /// A level past the chapter's level count refreshes task 1047. For example, with 20 levels
        /// in the chapter, level 21 triggers it. Mails are checked in every case.
        /// </summary>
        public static void SetBattleLevel(this PlayerProfile self, int level, bool enterChapter = false)
        {
            if (!enterChapter)
            {
                self.Domain.ExploreBalance();
            }
            self.BattleLevel = level;
            self.RefreshTotalPassLevel();
            self.Domain.Player.AddExtraMessage(39);
            self.Domain.Player.SetGlobalAttrRecord(GlobalAttrRequire.PassLevel, self.Domain.TotalPassLevel);
            self.Domain.UpdateTaskAppendBonus(1, self.Domain.TotalPassLevel);
            if (self.BattleLevel > LevelHelper.Instance.GetLevelNum(self.BattleChapter))
            {
                self.Domain.RefreshTaskProg(1047);
            }
            self.Domain.SecretMapInfo.TryUnlockMap();
            if (!enterChapter)
            {
                Game.EventSystem.Publish(10004, self.Domain);
                self.Domain.ExploreBalance();
                GiftPackComponent.Instance.TryPush(self.Domain, 2, self.Domain.TotalPassLevel);
            }
            self.Domain.Player.CheckMails(UnlockType.MapLevel);
        }
        
        public static void SetTowerLevel(this PlayerProfile self, int level)
        {
            // The record and the announcement both use level - 1, so reaching tower level 8
            // records 7 as passed.
            self.TowerLevel = level;
            self.Domain.Player.SetGlobalAttrRecord(GlobalAttrRequire.PassTowerLevel, level - 1);
            self.Domain.Player.HornTowerLevel(level - 1);
        }
        
        public static bool GetTutorialFinish(this PlayerProfile self, string key)
        {
            // Maps the string key to its tutorial type key, then calls the overload that takes it.
            return self.GetTutorialFinish(TutorialMgr.Instance.GetTypeKey(key));
        }

        /// <summary>
        /// Only heroes with Quality 3 count. The coin amount is indexed by ExQuality and stored
        /// under the base-quality key. The data object is assigned back so a newly created one is
        /// kept.
        /// </summary>
        public static void AddWorldTreeFirstUnit(this PlayerProfile self, UnitConfig config)
        {
            if (config.IsHero && config.Quality == 3)
            {
                var treeData = self.WorldTreeData;
                treeData ??= new DData();
                
                var id = GetWorldTreeId(config.Id, config.Quality);
                var coins = treeData.QueryInt(id) + CommonConfig.WorldTreeGetUnit[(int) config.ExQuality];
                
                treeData.Set(id, coins);
                self.WorldTreeData = treeData;
            }
        }

        /// <summary>
        /// Like AddWorldTreeFirstUnit, but the coins and the key both follow newQuality.
        /// </summary>
        public static void AddWorldTreeUnitUpQuality(this PlayerProfile self, UnitConfig config, int newQuality)
        {
            if (config.IsHero && config.Quality == 3)
            {
                var treeData = self.WorldTreeData;
                treeData ??= new DData();
                
                var id = GetWorldTreeId(config.Id, newQuality);
                var coins = treeData.QueryInt(id) + UnitQualityConfigCategory.Instance.GetWorldTreeCoin(config, newQuality);
                
                treeData.Set(id, coins);
                self.WorldTreeData = treeData;
            }
        }

        /// <summary>
        /// Adds coins for the old quality to the arrears only when that quality was 41.
        /// </summary>
        public static void AddWorldTreeUnitArrears(this PlayerProfile self, UnitConfig config, int beforeQuality)
        {
            if (config.IsHero && config.Quality == 3 && beforeQuality == 41)
            {
                self.WorldTreeArrears += UnitQualityConfigCategory.Instance.GetWorldTreeCoin(config, beforeQuality);
            }
        }

        /// <summary>
        /// The key is unitId * 1000 + quality as text, so unit 1205 at quality 3 gives "1205003".
        /// </summary>
        public static string GetWorldTreeId(int unitId, int quality)
        {
            return (unitId * 1000 + quality).ToString();
        }

        public static void EnterWorldBalanceOnlineReward(this PlayerProfile self)
        {
            // This needs unlock 134. Once the bonus for the highest id has been received, the
            // start time is no longer reset.
            if (self.Domain.IsUnlock(134))
            {
                if (self.IsOnlineRewardBonusRecived(OnlineRewardConfigCategory.Instance.MaxId))
                {
                    return;
                }

                var now = DateMgr.Game.Now;
                self.OnlineRewardStartTime = now;
            }
        }

        public static void LeaveWorldBalanceOnlineReward(this PlayerProfile self)
        {
            // Accumulation stops once the total reaches the highest reward's Time. Resetting the
            // start to now means repeated calls never count the same interval twice.
            if (self.Domain.IsUnlock(134))
            {
                if (self.OnlineRewardTotalTime >= OnlineRewardConfigCategory.Instance.GetMax()
                    .Time) // OnlineReward 上限
                {
                    return;
                }

                var now = DateMgr.Game.Now;
                self.OnlineRewardTotalTime += now - self.OnlineRewardStartTime;
                self.OnlineRewardStartTime = now;
            }
        }

        /// <summary>
        /// When the role enters the world, it recovers its head and starts the online reward timer.
        /// </summary>
        [AsyncEvent]
        public class EnterHead_Recovery : AAsyncEvent<AsyncEvent.EnterWorld>
        {
            protected async override ETTask Run(AsyncEvent.EnterWorld arg)
            {
                arg.Role.TryRecoveryHead();
                arg.Role.Profile.EnterWorldBalanceOnlineReward();
                await ETTask.CompletedTask;
            }
        }

        /// <summary>
        /// When the role leaves the world, the elapsed online time is added to the total.
        /// </summary>
        [AsyncEvent]
        public class LeaveWorld_Recovery : AAsyncEvent<AsyncEvent.LeaveWorld>
        {
            protected async override ETTask Run(AsyncEvent.LeaveWorld arg)
            {
                arg.Role.Profile.LeaveWorldBalanceOnlineReward();
                await ETTask.CompletedTask;
            }
        }
    }
}

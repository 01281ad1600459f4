/*
 * Runs a rift battle where every enemy is spawned at a separate rift level, with the spawn
 * schedule taken from the level's wave table. OnLoad starts the async LoadLevel. It first calls
 * the synchronous LoadLevel override, which totals enemy HP, pre-spawns preload units and draws
 * seeded random spawn offsets. It then builds a timed spawn list for each wave and plays it back
 * frame by frame, updating Progress as it goes. The offsets dictionary is shared by both passes
 * and is disposed either at the end or when LoadToken is cancelled.
 */
using System;
using System.Collections.Generic;
using ETModel;
using Newtonsoft.Json;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using DDatas = ETModel.MDatas<ETModel.DData>;

namespace ETHotfix
{
    public class RiftBattleField : NormalBattleField
    {
        /// <summary>
        /// Level given to every enemy this field spawns; it is also copied to EnemyLv and logged as
        /// riftlv. It is set by OnConfig or FillData.
        /// </summary>
        public int BattleLevel;
        public override BattleType BattleType => BattleType.Rift;

        public override TeamType TeamType => TeamType.Tower;

        public override bool PreJumpBeforeFight => true;

        protected override void OnAwake()
        {
            base.OnAwake();
        }

        protected override void OnEnterBattle()
        {
            // These log keys match the ones FillData reads back, so saved log data can rebuild the
            // field.
            FillLogDb.SetInt("riftlv", BattleLevel);
            FillLogDb.SetInt("lv", BattleInfo.Level);
            base.OnEnterBattle();
            // Set after the base call, so 180 replaces whatever duration the base assigned.
            BattleTime = 180;
        }

        public override void FillData(DData data)
        {
            base.FillData(data);
            // The chapter is fixed whatever the data holds. Together with Level it seeds the
            // RandomX in the synchronous LoadLevel through GetLevelKey.
            this.BattleInfo.Chapter = 270000;
            this.BattleInfo.Level = data.QueryInt("lv", 0);
            this.BattleLevel = data.QueryInt("riftlv", 0);
        }

        protected override void OnConfig(object args)
        {
            // args is cast as a boxed int; null keeps the current BattleLevel.
            if (args != null)
            {
                this.BattleLevel = (int)args;
            }
        }

        protected override void OnLoad()
        {
            // Fire-and-forget: errors inside LoadLevel are caught and logged there and never reach
            // this caller.
            LoadLevel().Coroutine();
        }

        private async ETVoid LoadLevel()
        {
            try
            {
                Fix64 totalTime;
                // Pause between waves, in the scaled units the schedule uses; the first wave gets
                // no pause.
                var extInterval = FixHelper.MicroSec(LevelConfig.Interval);
                Fix64 loadPreTime = Fix64.zero;
                Dictionary<LevelDetailConfig, IntArray> randomTime = new Dictionary<LevelDetailConfig, IntArray>();
                // The synchronous pass must run first. It fills randomTime, returns the HP total
                // handed to SetEnemyMaxHp, and sets totalTime to the sum of each wave's latest raw
                // offset.
                SetEnemyMaxHp(LoadLevel(ExtMonsterLv, LevelDict, randomTime, out totalTime));
                // Adds the gaps between waves; dividing by 1000 brings the scaled interval back to
                // the raw Delay scale that totalTime is built from.
                totalTime = totalTime + (LevelConfig.Wave - 1) * extInterval / 1000;
                // On cancellation the offset arrays are disposed and randomTime is set to null,
                // which the schedule loop checks before it reads any offsets.
                LoadToken.Token.Register(() =>
                {
                    if (randomTime != null)
                    {
                        foreach (var item in randomTime.Values)
                        {
                            item.Dispose();
                        }
                        randomTime = null;
                    }
                });
                bool notReset = BattleInfo.Other.QueryBoolean("NoMove", false);
                // If NoMove is set in Other, PreloadBattle is called without the reset; a failed
                // preload abandons loading.
                bool success = await BattleInfo.PreloadBattle(!notReset);
                if (!success) return;
                // Pause between repeats of the whole schedule in loop battles. The first Delay of
                // a team entry overrides it, and the last team entry seen wins.
                long extLoopTime = 5000;
                EnemyLv = BattleLevel;
                List<BattleLoadInfo> loadInfos = new List<BattleLoadInfo>();
                Dictionary<int, long> totalWaveTime = new Dictionary<int, long>();
                // Builds absolute spawn times. Example with extInterval 2000: wave 1 units at
                // offsets 0, 1000 and 3000 end at maxTime 3000. A wave 2 unit with offset 500 then
                // gets 3000 + 2000 + 500 = 5500, and totalWaveTime[2] = 2500. Waves missing from
                // LevelDict are skipped and leave addTime unchanged.
                for (int wave = 1, lastMaxTime = 0, addTime = 0; wave <= LevelConfig.Wave; wave++)
                {
                    if (!LevelDict.ContainsKey(wave)) continue;
                    var levels = LevelDict[wave];
                    int maxTime = addTime;
                    totalWaveTime[wave] = 0;
                    for (int i = 0; i < levels.Count; i++)
                    {
                        var config = levels[i];

                        if (config.IsTeam)
                        {
                            if (config.Delay.Length > 0)
                            {
                                extLoopTime = FixHelper.MicroSec(config.Delay[0]);
                            }
                            continue;
                        }

                        for (int j = 0; j < config.Num; j++)
                        {
                            // Delays repeat in a cycle when Num exceeds their count; a config with
                            // no delays gets 0.
                            int extDeltaTime = config.Delay.Length == 0 ? 0 : FixHelper.MicroSec(config.Delay[j % config.Delay.Length]);
                            //推怪CD随机
                            if (randomTime != null)
                            {
                                // Offsets exist only for configs the synchronous pass randomised,
                                // so a missing key or a short array adds nothing.
                                extDeltaTime += randomTime.ContainsKey(config) && randomTime[config].Count > j ? randomTime[config][j] : 0;
                            }


                            var info = new BattleLoadInfo()
                            {
                                Wave = wave,
                                DetailIndex = i,
                                Index = j,
                                Time = addTime + lastMaxTime + extDeltaTime,
                            };
                            loadInfos.Add(info);
                            if (maxTime < info.Time) maxTime = info.Time;
                        }
                    }

                    totalWaveTime[wave] = maxTime - addTime;

                    addTime = maxTime;
                    lastMaxTime = extInterval;
                }

                // Playback treats the list as ordered. An entry whose Time is not after curTime
                // gives dt <= 0, so it spawns at once with no wait.
                loadInfos.SortQ(BattleLoadSort);
                BattleInfo.AddLog($"Lv.{BattleInfo.Level} 敌人数量：{loadInfos.Count}，波数{LevelConfig.Wave}, 刷怪总时长: {totalTime} 循环时长：{extLoopTime * 1f / 1000f}", noMsg: !GlobalConstant.PrintBattleLog);
                while (!IsOver)
                {
                    // Reseeded with the level id on every pass, so each repeat of a loop battle
                    // picks the same rows.
                    RandomX random = new RandomX(LevelConfig.Id);

                    long curTime = 0;
                    long totalTime0 = 0;

                    Fix64 extTime = Fix64.zero;

                    CurWave = 1;
                    for (int i = 0; i < loadInfos.Count && !IsOver; i++)
                    {
                        var info = loadInfos[i];
                        var config = LevelDict[info.Wave][info.DetailIndex];

                        // Preload units were already spawned by the synchronous LoadLevel.
                        if (IsPreLoadUnit(config.UnitID)) continue;

                        int row = GetRow(random, info.Index, config);
                        long dt = info.Time - curTime;
                        long dtAll = 0;
                        // Waits one frame per step and advances time by at most 0.2 s (scaled).
                        // The last step is clamped so curTime lands exactly on info.Time, and a
                        // cancelled wait ends loading.
                        while (dt > dtAll)
                        {
                            if (!await FrameTimer.WaitAsync(0, LoadToken.Token)) return;
                            if (IsOver) break;
                            long delta = FixHelper.MicroSec(0.2f);
                            if (dtAll + delta > dt) delta = dt - dtAll;
                            dtAll += delta;
                            curTime += delta;
                            totalTime0 += delta;
                            // Each wave fills a 1/(Wave-1) slice that starts at extTime. With 3
                            // waves, wave 1 runs from 0 to 0.5, wave 2 from 0.5 to 1, and wave 3
                            // starts clamped at 1. The gap before a wave's first spawn still
                            // counts against the previous wave until the switch below resets
                            // totalTime0.
                            Progress = extTime + totalTime0 * 1f / totalWaveTime[CurWave] / (LevelConfig.Wave - 1);
                            if (Progress > Fix64.one) Progress = Fix64.one;
                        }

                        if (IsOver) break;
                        int lv = BattleLevel;
                        if (CurWave != config.Wave)
                        {
                            // Start of the new wave's slice; for example, wave 2 of 3 gives 1/2.
                            extTime = ((config.Wave - 1) * Fix64.one / (LevelConfig.Wave - 1));
                            Progress = Fix64.Min(Fix64.one, extTime);
                            totalTime0 = 0;
                        }

                        CurWave = config.Wave;
                        var data = BattleUnit.CreateEnemyUnitData(config.UnitID, lv);
                        if (data != null)
                        {
                            data.SetSpecialValue(config.Other, true);
                            // A boss spawn replaces any earlier Boss.
                            var unit = BattleUnit.LoadEnemy(row, data, LevelBirthDirect.None, default(Fix64));
                            if (unit.IsBoss)
                            {
                                Boss = unit;
                            }

                            MsgManager.Publish("MonsterAppear", config.UnitID, lv);
                        }
                    }

                    ++CurWave;
                    // Loop battles replay the whole schedule from time 0 after extLoopTime; other
                    // kinds stop after one pass.
                    if (IsLoopType(BattleKind))
                    {
                        if (extLoopTime > 0 && !await FrameTimer.WaitAsync(extLoopTime, LoadToken.Token)) return;
                    }
                    else
                    {
                        break;
                    }
                }
                // On normal completion the offsets are disposed here; the cancellation callback
                // covers the early returns.
                randomTime.Values.ForEach(aa => aa.Dispose());
                randomTime = null;
                RefreshLoadState();
                loadInfos = null;
                totalWaveTime = null;
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Walks every wave and returns the enemy HP total. Each team entry adds
        /// CreateTeamByConfig's result once per Num, while single units add their created HP only
        /// when BattleKind is Normal. It also records random spawn offsets into randomTime, and
        /// sets totalTime to the sum over waves of the largest per-unit offset in seconds.
        /// </summary>
        protected override long LoadLevel(int extMonsterLv, Dictionary<int, List<LevelDetailConfig>> levelDict, Dictionary<LevelDetailConfig, IntArray> randomTime, out Fix64 totalTime)
        {
            totalTime = Fix64.zero;
            long result = 0;
            int maxTime = 41;
            // Seeded from chapter and level, so the same level draws the same offsets each time it
            // loads.
            RandomX random = new RandomX(SingleComponent<LevelHelper>.Instance.GetLevelKey(BattleInfo.Chapter, BattleInfo.Level));
            Dictionary<string, bool> models = new Dictionary<string, bool>();
            foreach (var item in levelDict.Values)
            {
                Fix64 subTotalTime = Fix64.zero;
                for (int i = 0; i < item.Count; i++)
                {
                    var config = item[i];
                    for (int j = 0; j < config.Num; j++)
                    {
                        long extHp = 0;

                        if (config.IsTeam)
                        {
                            result += CreateTeamByConfig(TeamConfigCategory.Instance.Get(config.UnitID), config.Level);
                        }
                        else
                        {
                            //推怪CD随机
                            Fix64 extDeltaTime = Fix64.zero;
                            // Only units with at most one Delay and BirthType 0 get a random
                            // offset: 0 for the first unit, otherwise random.Next(1, maxTime)
                            // times 200. The value is stored scaled and divided by 1000 here; for
                            // example, a draw of 5 stores 1000 and adds 1 to the Delay.
                            if (config.Delay.Length <= 1 && config.BirthType == 0)
                            {
                                if (!randomTime.ContainsKey(config))
                                {
                                    // Created once per config and filled in j order, so index j
                                    // later matches unit j in the async schedule.
                                    randomTime[config] = IntArray.Create(config.Num, false);
                                }
                                randomTime[config].Add(j == 0 ? 0 : random.Next(1, maxTime) * 200);
                                extDeltaTime = Fix64.New(randomTime[config][j]) / 1000;
                            }
                            if (config.Delay.Length > 0)
                            {
                                extDeltaTime += config.Delay[j % config.Delay.Length];
                            }
                            // Keeps the wave's latest offset, which becomes the wave's
                            // contribution to totalTime.
                            if (subTotalTime < extDeltaTime)
                            {
                                subTotalTime = extDeltaTime;
                            }

                            DamageCount.SaveShowLv(config.UnitID, config.ShowLv);
                            // For other battle kinds single units add no HP and nothing is
                            // pre-spawned.
                            if (BattleKind == BattleKind.Normal)
                            {
                                int lv = BattleLevel;
                                UnitData data = BattleUnit.CreateEnemyUnitData(config.UnitID, lv);
                                if (data != null)
                                {
                                    data.SetSpecialValue(config.Other, true);
                                    extHp = data.Hp;
                                    //已上场怪物的模型id
                                    var model = data.Model;
                                    if (!models.ContainsKey(model))
                                    {
                                        models[model] = true;
                                    }
                                    //预加载技能特效
                                    if (IsPreLoadUnit(data.UnitId))
                                    {
                                        // Preload units spawn immediately in the middle row of
                                        // their site, and the unit is also stored under BossUnit
                                        // in Other.
                                        int row = SingleComponent<MapComponent>.Instance.GetMaxRow(data.Site) / 2;
                                        var unit = BattleUnit.LoadEnemy(row, data, LevelBirthDirect.None, default(Fix64));
                                        if (unit.IsBoss)
                                        {
                                            Boss = unit;
                                        }

                                        MsgManager.Publish("MonsterAppear", data.UnitId, lv);
                                        BattleInfo.Other.Set("BossUnit", unit);
                                    }
                                    else
                                    {
                                        // Data for units that are not preloaded was only needed
                                        // for its HP and model, so it is released.
                                        data.Dispose();
                                    }
                                }
                                result += extHp;
                            }

                        }

                    }
                }
                totalTime = totalTime + subTotalTime;
            }
            return result;
        }
    }
}

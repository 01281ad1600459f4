using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A level battle: the enemies come from the level's detail rows (LevelConfig.Detail), wave by
    /// wave. A wave's rows spawn after their delays; the next wave follows the level's Interval
    /// after the previous one's last spawn. Team rows (IsTeam) bring a whole team from TeamConfig.
    /// </summary>
    public partial class NormalBattleField : BaseBattleField
    {
        public LevelConfig LevelConfig { get; private set; }

        /// <summary>
        /// The level's detail rows by wave.
        /// </summary>
        public Dictionary<int, List<LevelDetailConfig>> LevelDict { get; } = new Dictionary<int, List<LevelDetailConfig>>();

        /// <summary>
        /// Extra levels for the level's monsters.
        /// </summary>
        public int ExtMonsterLv;

        public int EnemyLv;

        public int CurWave;

        /// <summary>
        /// How far the waves have come (0..1).
        /// </summary>
        public Fix64 Progress;

        /// <summary>
        /// Cancelled when the battle goes, so pending spawns stop.
        /// </summary>
        public BattleCancellationTokenSource LoadToken { get; private set; }

        protected override void OnAwake()
        {
            base.OnAwake();
            LoadToken = Create<BattleCancellationTokenSource>(this, this);
        }

        public void SetLevel(int chapter, int level)
        {
            LevelDict.Clear();
            LevelConfig = SingleComponent<LevelHelper>.Instance.GetLevel(chapter, level);
            if (LevelConfig == null)
            {
                return;
            }
            foreach (int detailId in LevelConfig.Detail)
            {
                LevelDetailConfig detail = LevelDetailConfigCategory.Instance.Get(detailId);
                if (detail == null || detail.Disable)
                {
                    continue;
                }
                if (!LevelDict.TryGetValue(detail.Wave, out List<LevelDetailConfig> list))
                {
                    list = new List<LevelDetailConfig>();
                    LevelDict[detail.Wave] = list;
                }
                list.Add(detail);
            }
        }

        /// <summary>
        /// The level's rows are taken for the chapter and level the mode has settled on.
        /// </summary>
        protected override void OnEnterBattle()
        {
            base.OnEnterBattle();
            SetLevel(BattleInfo.Chapter, BattleInfo.Level);
            FillLogDb.SetInt("lv", BattleInfo.Level);
        }

        protected override void OnLoad()
        {
            LoadWaves().Coroutine();
        }

        /// <summary>
        /// Spawns the level's waves in order, then marks the battle loaded.
        /// </summary>
        private async ETVoid LoadWaves()
        {
            try
            {
                if (!await BattleInfo.PreloadBattle(true))
                {
                    return;
                }
                if (LevelConfig == null)
                {
                    RefreshLoadState();
                    return;
                }
                Fix64 totalTime;
                SetEnemyMaxHp(LoadLevel(ExtMonsterLv, LevelDict, new Dictionary<LevelDetailConfig, IntArray>(), out totalTime));
                RandomX random = new RandomX(LevelConfig.Id);
                int interval = FixHelper.MicroSec(LevelConfig.Interval);
                for (int wave = 1; wave <= LevelConfig.Wave && !IsOver; wave++)
                {
                    CurWave = wave;
                    Progress = LevelConfig.Wave > 1 ? Fix64.New(wave - 1) / (LevelConfig.Wave - 1) : Fix64.one;
                    if (!LevelDict.TryGetValue(wave, out List<LevelDetailConfig> details))
                    {
                        continue;
                    }
                    if (wave > 1 && interval > 0 && !await FrameTimer.WaitAsync(interval, LoadToken.Token))
                    {
                        return;
                    }
                    int elapsed = 0;
                    List<BattleLoadInfo> infos = new List<BattleLoadInfo>();
                    for (int i = 0; i < details.Count; i++)
                    {
                        LevelDetailConfig config = details[i];
                        if (config.IsTeam)
                        {
                            continue;
                        }
                        for (int j = 0; j < config.Num; j++)
                        {
                            int delay = config.Delay.Length == 0 ? 0 : FixHelper.MicroSec(config.Delay[j % config.Delay.Length]);
                            infos.Add(new BattleLoadInfo { Wave = wave, DetailIndex = i, Index = j, Time = delay });
                        }
                    }
                    infos.SortQ(BattleLoadSort);
                    foreach (BattleLoadInfo info in infos)
                    {
                        if (info.Time > elapsed)
                        {
                            if (!await FrameTimer.WaitAsync(info.Time - elapsed, LoadToken.Token))
                            {
                                return;
                            }
                            elapsed = info.Time;
                        }
                        if (IsOver)
                        {
                            return;
                        }
                        LevelDetailConfig config = details[info.DetailIndex];
                        if (IsPreLoadUnit(config.UnitID))
                        {
                            continue;
                        }
                        int lv = (config.Level > 0 ? config.Level : BattleInfo.Level) + ExtMonsterLv;
                        UnitData data = BattleUnit.CreateEnemyUnitData(config.UnitID, lv);
                        if (data == null)
                        {
                            continue;
                        }
                        data.SetSpecialValue(config.Other, true);
                        SubUnit unit = BattleUnit.LoadEnemy(GetRow(random, info.Index, config), data, config.BirthDirect, default(Fix64));
                        if (unit.IsBoss)
                        {
                            Boss = unit;
                        }
                        MsgManager.Publish("MonsterAppear", config.UnitID, lv);
                    }
                }
                Progress = Fix64.one;
                RefreshLoadState();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Returns the enemy HP of the level (the units of its rows); totalTime is the sum over
        /// waves of the longest delay. Team rows are left to the modes that bring teams.
        /// </summary>
        protected virtual long LoadLevel(int extMonsterLv, Dictionary<int, List<LevelDetailConfig>> levelDict, Dictionary<LevelDetailConfig, IntArray> randomTime, out Fix64 totalTime)
        {
            totalTime = Fix64.zero;
            long result = 0;
            foreach (List<LevelDetailConfig> details in levelDict.Values)
            {
                Fix64 waveTime = Fix64.zero;
                foreach (LevelDetailConfig config in details)
                {
                    if (config.IsTeam)
                    {
                        continue;
                    }
                    foreach (float delay in config.Delay)
                    {
                        if (waveTime < (Fix64)delay)
                        {
                            waveTime = delay;
                        }
                    }
                    UnitConfig unitConfig = UnitConfigCategory.Instance.Get(config.UnitID);
                    if (unitConfig != null)
                    {
                        DamageCount.SaveShowLv(config.UnitID, config.ShowLv);
                        result += (long)unitConfig.Hp * config.Num;
                    }
                }
                totalTime += waveTime;
            }
            return result;
        }

        /// <summary>
        /// Spawn order: by time, then wave, row and index.
        /// </summary>
        protected int BattleLoadSort(BattleLoadInfo a, BattleLoadInfo b)
        {
            int c = a.Time.CompareTo(b.Time);
            if (c == 0)
            {
                c = a.Wave.CompareTo(b.Wave);
            }
            if (c == 0)
            {
                c = a.DetailIndex.CompareTo(b.DetailIndex);
            }
            return c != 0 ? c : a.Index.CompareTo(b.Index);
        }

        /// <summary>
        /// The spawn row of a row's index-th unit: its BirthPos when set, else a random row (the
        /// level's seeded random) of its site.
        /// </summary>
        protected int GetRow(RandomX random, int index, LevelDetailConfig config)
        {
            if (config.BirthPos != null && config.BirthPos.Length > 0)
            {
                return config.BirthPos[index % config.BirthPos.Length];
            }
            UnitConfig unitConfig = UnitConfigCategory.Instance.Get(config.UnitID);
            int maxRow = SingleComponent<MapComponent>.Instance.GetMaxRow(unitConfig?.UnitSite ?? UnitSite.Land);
            return random.Next(0, maxRow);
        }

        /// <summary>
        /// Loop kinds replay the spawn schedule until the battle ends; the normal kind runs it once.
        /// </summary>
        protected bool IsLoopType(BattleKind kind)
        {
            return kind != BattleKind.Normal;
        }

        /// <summary>
        /// A unit placed at load time instead of spawning in its wave (a row's Other "PreLoad").
        /// </summary>
        protected bool IsPreLoadUnit(int unitId)
        {
            foreach (List<LevelDetailConfig> details in LevelDict.Values)
            {
                foreach (LevelDetailConfig config in details)
                {
                    if (config.UnitID == unitId && config.Other != null && config.Other.QueryBoolean("PreLoad"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected override void OnDisposed()
        {
            base.OnDisposed();
            LoadToken?.Cancel();
            LoadToken = null;
            LevelDict.Clear();
        }
    }
}

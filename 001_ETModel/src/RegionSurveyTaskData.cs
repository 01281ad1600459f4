/*
 * Models one region survey task as an immutable value: every transition returns a new instance, or
 * logs an error and returns null. CreateReady builds a Ready task. Start checks a four-hero
 * formation, the shape and the reward snapshot, then yields a Running task that ends
 * DurationSeconds later. GetState reports a Running task as Claimable once its finish time is
 * reached, and MarkClaimed turns that into ClaimedToday. Start and MarkClaimed both require the
 * caller's InstanceId to match, so a holder of an older instance is refused. ToData writes the
 * snapshot, and FromData rebuilds it by replaying CreateReady, Start and MarkClaimed, so saved
 * data passes the same checks as live play.
 */
using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// 单个公会地区调查任务的聚合状态。
    /// 本类型只维护不可变状态转换。
    /// </summary>
    public sealed class RegionSurveyTaskData
    {
        /// <summary>调查队固定为四名英雄。</summary>
        public const int HeroCount = 4;
        /// <summary>派遣开始到完成的时长（秒）。</summary>
        public const int DurationSeconds = 3600;

        /// <summary>
        /// These arrays are cloned in the constructor and again on every way out (HeroIids,
        /// ToData), so a caller holding the original or returned array cannot change a stored
        /// snapshot.
        /// </summary>
        private readonly long[] m_HeroIids;
        /// <summary>
        /// This array is empty when no appearance snapshot was given. Otherwise it has exactly
        /// HeroCount positive entries in the same slot order as m_HeroIids, because Start accepts
        /// only complete arrays.
        /// </summary>
        private readonly int[] m_HeroUnitIds;
        private readonly int[] m_HeroQualities;

        /// <summary>父地区配置ID。</summary>
        public int RegionId { get; }
        /// <summary>每次刷新产生的实例ID，防止过期完成委托。</summary>
        public long InstanceId { get; }
        /// <summary>地区调查任务配置ID。</summary>
        public int TaskConfigId { get; }
        /// <summary>调查线索配置ID。</summary>
        public int ClueConfigId { get; }
        /// <summary>任务星级。</summary>
        public int Star { get; }
        /// <summary>生成该任务的正式业务日期。</summary>
        public int GenerationDay { get; }
        /// <summary>持久化的单调状态。</summary>
        public RegionSurveyTaskState StoredState { get; }
        /// <summary>开始时间，0表示尚未派遣。</summary>
        public long StartTime { get; }
        /// <summary>完成边界，开始前没有边界。</summary>
        public long FinishTime { get; }
        /// <summary>派遣快照持有的英雄实例ID副本。</summary>
        public long[] HeroIids => (long[])m_HeroIids.Clone();
        /// <summary>派遣快照的私有形态，0表示未使用。</summary>
        public int ShapeId { get; }
        /// <summary>开始派遣时校验通过的形态星级，-1表示没有星级快照。</summary>
        public int ShapeStar { get; }
        /// <summary>开始派遣时保留的奖励快照。</summary>
        public RegionSurveyRewardSnapshot Reward { get; }
        /// <summary>只有派遣进行中才占用英雄。</summary>
        public bool HoldsAssignments => StoredState == RegionSurveyTaskState.Running;

        /// <summary>
        /// Every state is built here. heroIids must not be null because it is cloned directly,
        /// while missing unit and quality arrays become empty arrays; CreateReady passes an empty
        /// hero array and a null reward.
        /// </summary>
        private RegionSurveyTaskData(int regionId, long instanceId, int taskConfigId, int clueConfigId,
            int star, int generationDay, RegionSurveyTaskState state, long startTime, long finishTime,
            long[] heroIids, int shapeId, RegionSurveyRewardSnapshot reward,
            int[] heroUnitIds = null, int[] heroQualities = null, int shapeStar = -1)
        {
            RegionId = regionId;
            InstanceId = instanceId;
            TaskConfigId = taskConfigId;
            ClueConfigId = clueConfigId;
            Star = star;
            GenerationDay = generationDay;
            StoredState = state;
            StartTime = startTime;
            FinishTime = finishTime;
            m_HeroIids = (long[])heroIids.Clone();
            m_HeroUnitIds = heroUnitIds == null ? Array.Empty<int>() : (int[])heroUnitIds.Clone();
            m_HeroQualities = heroQualities == null ? Array.Empty<int>() : (int[])heroQualities.Clone();
            ShapeId = shapeId;
            ShapeStar = shapeStar;
            Reward = reward;
        }

        /// <summary>创建新的可用调查任务。</summary>
        public static RegionSurveyTaskData CreateReady(int regionId, long instanceId, int taskConfigId,
            int clueConfigId, int star, int generationDay)
        {
            if (regionId <= 0 || instanceId <= 0 || taskConfigId <= 0 ||
                clueConfigId <= 0 || generationDay <= 0)
            {
                Log.Error("区域、任务、线索、实例和业务日期必须有效。");
                return null;
            }
            // Star is accepted only from 1 to 5 inclusive, so a zero star is rejected together
            // with the other identity checks.
            if (star < 1 || star > 5) { Log.Error("区域调查参数无效：star"); return null; }
            return new RegionSurveyTaskData(regionId, instanceId, taskConfigId, clueConfigId,
                star, generationDay, RegionSurveyTaskState.Ready, 0, 0,
                Array.Empty<long>(), 0, null);
        }

        /// <summary>派遣和模拟共享同一条规则以防分叉。</summary>
        public static bool ValidateFormation(long[] heroIids, int shapeId)
        {
            // A formation is valid only with exactly HeroCount positive, distinct ids and a
            // non-negative shape. For example, {5, 7, 5, 9} fails at the third id because
            // HashSet.Add returns false for the repeat.
            if (heroIids == null || heroIids.Length != HeroCount)
            {
                Log.Error("必须选择四名英雄。");
                return false;
            }
            HashSet<long> unique = new HashSet<long>();
            foreach (long iid in heroIids)
            {
                if (iid <= 0 || !unique.Add(iid))
                {
                    Log.Error("英雄实例必须有效且不能重复。");
                    return false;
                }
            }
            if (shapeId < 0) { Log.Error("区域调查参数无效：shapeId"); return false; }
            return true;
        }

        /// <summary>只有实例匹配且当前状态为Ready时才启动。</summary>
        public RegionSurveyTaskData Start(long expectedInstanceId, long now, long[] heroIids,
            int shapeId, RegionSurveyRewardSnapshot reward,
            int[] heroUnitIds = null, int[] heroQualities = null, int shapeStar = -1)
        {
            // The checks run in order, and the first failure logs and returns null while leaving
            // this instance untouched. Instance and Ready state are checked first, so a stale or
            // already started task is refused before its formation is looked at.
            if (!RequireInstance(expectedInstanceId)) return null;
            if (StoredState != RegionSurveyTaskState.Ready)
            {
                Log.Error("仅未开始的任务允许派遣。");
                return null;
            }
            if (!ValidateFormation(heroIids, shapeId)) return null;
            if (now <= 0 || reward == null)
            {
                Log.Error("开始时间与奖励快照不能为空。");
                return null;
            }
            // A shapeStar of -1 means there is no star snapshot. Without a shape (shapeId 0) only
            // -1 or 0 pass; with a shape any value from -1 upward passes.
            if (shapeStar < -1 || (shapeId == 0 && shapeStar > 0))
            {
                Log.Error("区域调查形态星级快照无效。");
                return null;
            }
            if (shapeId == 0 && reward.ShapeBonus != 0)
            {
                Log.Error("未选择形态时，形态加成必须为零。");
                return null;
            }
            // This keeps now + DurationSeconds from overflowing: any now above long.MaxValue -
            // 3600 would wrap to a negative finish time.
            if (now > long.MaxValue - DurationSeconds)
            {
                Log.Error("区域调查完成时间溢出。");
                return null;
            }
            // Unit ids and qualities are all-or-nothing. If both are null, the task starts without
            // an appearance snapshot. One array alone, a length other than HeroCount, or any
            // non-positive entry rejects the start.
            if (heroUnitIds != null || heroQualities != null)
            {
                if (heroUnitIds == null || heroQualities == null ||
                    heroUnitIds.Length != HeroCount ||
                    heroQualities.Length != HeroCount)
                {
                    Log.Error("区域调查英雄外观快照不完整。");
                    return null;
                }
                for (int slot = 0; slot < HeroCount; slot++)
                {
                    if (heroUnitIds[slot] <= 0 || heroQualities[slot] <= 0)
                    {
                        Log.Error("区域调查英雄外观快照无效。");
                        return null;
                    }
                }
            }
            // For example, now = 1000 gives finish = 4600; StartTime and FinishTime then stay
            // fixed through MarkClaimed.
            long finish = now + DurationSeconds;
            return new RegionSurveyTaskData(RegionId, InstanceId, TaskConfigId, ClueConfigId, Star,
                GenerationDay, RegionSurveyTaskState.Running, now, finish, heroIids,
                shapeId, reward, heroUnitIds, heroQualities, shapeStar);
        }

        /// <summary>返回固定位置快照的真实英雄单位；旧派遣没有该快照时返回0。</summary>
        public int GetHeroUnitId(int slot)
        {
            // Out-of-range slots return 0 instead of throwing, and so does every slot of a task
            // without an appearance snapshot.
            if (slot < 0 || slot >= m_HeroUnitIds.Length) return 0;
            return m_HeroUnitIds[slot];
        }

        /// <summary>返回固定位置快照的英雄品质；旧派遣没有该快照时返回0。</summary>
        public int GetHeroQuality(int slot)
        {
            if (slot < 0 || slot >= m_HeroQualities.Length) return 0;
            return m_HeroQualities[slot];
        }

        /// <summary>把持久状态映射为当前客户端可显示状态。</summary>
        public RegionSurveyTaskState GetState(long now)
        {
            // Only a Running task changes with time: with FinishTime 4600, now 4599 reports
            // Running and now 4600 reports Claimable. Ready and ClaimedToday are returned as
            // stored, so Claimable is never persisted.
            if (!HoldsAssignments || now < FinishTime) return StoredState;
            return RegionSurveyTaskState.Claimable;
        }

        /// <summary>调度器和人工领取共享唯一的完成奖励入口。</summary>
        public RegionSurveyTaskData MarkClaimed(long expectedInstanceId, long now)
        {
            // Claimability comes from GetState at the given now, so only a Running task at or past
            // FinishTime can be claimed. The claimed copy keeps the whole dispatch snapshot, but
            // HoldsAssignments becomes false, which frees the heroes.
            if (!RequireInstance(expectedInstanceId)) return null;
            if (GetState(now) != RegionSurveyTaskState.Claimable)
            {
                Log.Error("任务尚未完成或奖励已经领取。");
                return null;
            }
            return new RegionSurveyTaskData(RegionId, InstanceId, TaskConfigId, ClueConfigId, Star,
                GenerationDay, RegionSurveyTaskState.ClaimedToday, StartTime, FinishTime,
                m_HeroIids, ShapeId, Reward, m_HeroUnitIds, m_HeroQualities, ShapeStar);
        }

        /// <summary>判断任务是否需要按业务日期替换。</summary>
        public bool NeedsDailyReplacement(int today)
        {
            // A non-positive day logs and answers false. Otherwise a task from an earlier day is
            // replaced unless it is still Running, so a dispatch that is unfinished or finished
            // but unclaimed survives day changes until it is claimed.
            if (today <= 0) { Log.Error("区域调查参数无效：today"); return false; }
            return GenerationDay < today && !HoldsAssignments;
        }

        private bool RequireInstance(long expectedInstanceId)
        {
            if (expectedInstanceId != InstanceId)
            {
                Log.Error("区域调查任务实例已过期。");
                return false;
            }
            return true;
        }

        /// <summary>序列化同一个聚合对象。</summary>
        public DData ToData()
        {
            // "v" is written as 1, the only version FromData accepts. A Ready task writes a null
            // reward and an empty hero array.
            DData data = new DData("v", 1,
                "region", RegionId,
                "instance", InstanceId,
                "task", TaskConfigId,
                "clue", ClueConfigId,
                "star", Star,
                "day", GenerationDay,
                "state", (int)StoredState,
                "start", StartTime,
                "finish", FinishTime,
                "heroes", HeroIids,
                "shape", ShapeId,
                "reward", Reward?.ToData()
            );
            // "unit" and "quality" are written together only when a snapshot exists, and Start
            // guarantees they have equal length. "level" is written only for a ShapeStar of 0 or
            // more, so -1 is represented by the key being absent.
            if (m_HeroUnitIds.Length != 0)
            {
                data.Set("unit", (int[])m_HeroUnitIds.Clone());
                data.Set("quality", (int[])m_HeroQualities.Clone());
            }
            if (ShapeStar >= 0) data.SetInt("level", ShapeStar);
            return data;
        }

        /// <summary>读取时重走开始校验，避免损坏奖励快照进入游戏状态。</summary>
        public static RegionSurveyTaskData FromData(DData data)
        {
            if (data == null || data.QueryInt("v", 0) != 1)
            {
                Log.Error("区域调查任务存档版本无效。");
                return null;
            }
            // Identity fields go through CreateReady first, so saved data faces the same id and
            // star range checks as a fresh task.
            RegionSurveyTaskData task = CreateReady(data.QueryInt("region", 0),
                data.QueryLong("instance", 0), data.QueryInt("task", 0),
                data.QueryInt("clue", 0), data.QueryInt("star", 0), data.QueryInt("day", 0));
            if (task == null) return null;
            RegionSurveyTaskState state = (RegionSurveyTaskState)data.QueryInt("state", 0);
            if (state == RegionSurveyTaskState.Ready)
            {
                // A Ready save must carry no dispatch data at all; any start, finish, shape,
                // reward or hero entry rejects it.
                if (data.QueryLong("start", 0) != 0 || data.QueryLong("finish", 0) != 0 ||
                    data.QueryInt("shape", 0) != 0 || data.QueryData("reward") != null ||
                    (data.QueryLongArray("heroes", false)?.Length ?? 0) != 0)
                {
                    Log.Error("未开始任务不应包含派遣快照。");
                    return null;
                }
                return task;
            }
            // Any other stored value is rejected, including Claimable, which ToData never writes
            // because StoredState is only ever Ready, Running or ClaimedToday.
            if (state != RegionSurveyTaskState.Running &&
                state != RegionSurveyTaskState.ClaimedToday)
            {
                Log.Error("区域调查存档状态无效。");
                return null;
            }
            // Running and ClaimedToday saves both replay Start with the saved start time and
            // snapshots, so a damaged formation, reward or shape star fails exactly as a live
            // start would. "level" is read with -1 as its fallback.
            RegionSurveyTaskData started = task.Start(task.InstanceId,
                data.QueryLong("start", 0), data.QueryLongArray("heroes", false),
                data.QueryInt("shape", 0),
                RegionSurveyRewardSnapshot.FromData(data.QueryData("reward")),
                data.QueryIntArray("unit", false), data.QueryIntArray("quality", false),
                data.QueryInt("level", -1));
            if (started == null) return null;
            // Start recomputes finish as start + DurationSeconds, so a save with start 1000 must
            // hold finish 4600; a value such as 5000 is rejected.
            if (started.FinishTime != data.QueryLong("finish", 0))
            {
                Log.Error("区域调查任务时长快照无效。");
                return null;
            }
            // A ClaimedToday save is rebuilt by claiming at FinishTime itself, the first moment
            // GetState reports Claimable.
            return state == RegionSurveyTaskState.Running
                ? started : started.MarkClaimed(started.InstanceId, started.FinishTime);
        }
    }
}

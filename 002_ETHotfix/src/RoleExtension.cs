/*
 * Extension methods on Role that run the new-component (PartEx) system: producing forge results,
 * issuing components, keeping a queue of results that wait for the player, raising the forge level
 * and completing artisan upgrades. Forging reads a draw count from record 1093. Early draws come
 * from fixed templates in one of three groups, a middle range is random with quality capped at 3,
 * and every other draw is random up to quality 9. Issued components are either installed at once
 * through CreateInstalledPartEx or placed in PartExInfo's PendingResult slot or
 * PendingResultQueue. Each result carries the target node's instance id and revision ("ti"/"tr"),
 * rebound whenever a queued result moves into the current slot.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static partial class RoleExtension
    {
        /// <summary>新组件铸造等级固定为1，品质暂时固定正常。</summary>
        private const int GiftPartExLevel = 1;
        private const PartExQuality GiftPartExQuality = PartExQuality.Normal;
        /// <summary>
        /// PartExInfo key that stores the chosen fixed-forge group; 0 means no group has been
        /// picked yet.
        /// </summary>
        private const string PartExFirstForgeGroupKey = "fg";
        /// <summary>
        /// Fixed-forge groups are numbered 1 to this value, and that range is checked when the
        /// group is read back.
        /// </summary>
        private const int PartExFirstForgeGroupCount = 3;
        public const string PartExExtraPowerKey = "PartExExtraPower";
        private const int DAILY_TASK_PROG_BITS = 16;
        private const int MAX_DAILY_TASK_PROG = 65535;
        private const int DAILY_TASK_BONUS_BIT = 0;
        private const int WEEK_TASK_PROG_BITS = 16;
        private const int MAX_WEEK_TASK_PROG = 65535;
        private const int WEEK_TASK_BONUS_BIT = 0;

        #region 新组件系统（spec/新组件系统.md）

        /// <summary>
        /// Chooses between fixed and random forging by the draw count already recorded (record 1093
        /// is only read here, not incremented). Counts 0–9 and 20 use a fixed template, 10–19 use
        /// random forging capped at quality 3, and negatives or 21 and above use uncapped random
        /// forging. For example, a count of 12 goes to the capped random path. On success the
        /// result is returned without being installed or queued.
        /// </summary>
        public static bool TryGeneratePartExForgeResult(this Role role, out DData result, out string error)
        {
            result = null;
            error = null;
            if (role?.PartExInfo == null)
            {
                error = "新组件系统存档未初始化";
                return false;
            }
            int drawCount = GetRecord(role, 1093);
            if (drawCount < 0 || drawCount >= 21)
            {
                return TryGeneratePartExRandomForgeResult(role, out result, out error);
            }
            if (drawCount >= 10 && drawCount < 20)
            {
                return TryGeneratePartExRandomForgeResult(role, out result, out error, 3);
            }

            // 首次固定铸造时随机选定分组并写入存档。
            int group = role.PartExInfo.GetInt(PartExFirstForgeGroupKey);
            // The group is drawn once and persisted, so all later fixed draws of this role read
            // the same template series.
            if (group == 0)
            {
                group = RandomX.I.Next(1, PartExFirstForgeGroupCount + 1);
                role.PartExInfo.SetInt(PartExFirstForgeGroupKey, group);
                Log.Info($"新组件首次铸造分组：role={role.Guid}, group={group}");
            }
            // A stored group outside 1..3 fails the forge rather than drawing a new group, so a
            // bad save value is reported instead of overwritten.
            if (group < 1 || group > PartExFirstForgeGroupCount)
            {
                error = $"首次铸造组号无效：group={group}";
                Log.Error($"新组件固定铸造失败：role={role.Guid}, draw={drawCount + 1}, error={error}");
                return false;
            }

            // Draws 1–10 map to (group-1)*10+draw, so group 2 at drawCount 4 gives template 15,
            // and group 3 covers 21–30. Draw 21 maps to group*100+21, e.g. 221 for group 2, which
            // stays clear of the 1–30 range.
            int rewardId = drawCount == 20
                ? group * 100 + 21
                : (group - 1) * 10 + drawCount + 1;
            PartExRewardConfig rewardConfig = PartExRewardConfigCategory.Instance.Get(rewardId);
            if (rewardConfig == null)
            {
                // Only the 21st draw treats a missing template as a hard error; a missing template
                // for draws 1–10 quietly becomes a full-quality random forge.
                if (drawCount == 20)
                {
                    error = $"缺少第21抽固定铸造模板：template={rewardId}";
                    Log.Error($"新组件固定铸造失败：role={role.Guid}, group={group}, draw=21, template={rewardId}, error={error}");
                    return false;
                }
                // 缺少固定模板时回退到完整品质的随机铸造。
                return TryGeneratePartExRandomForgeResult(role, out result, out error);
            }
            // The slot check runs before any snapshot is built, so a locked slot fails without
            // using an id or reading the target.
            if (!role.IsPartExForgeSlotUnlock(rewardConfig.UnitId))
            {
                error = $"固定铸造组件的类型槽位未解锁或单位配置无效：template={rewardId}, unit={rewardConfig.UnitId}";
                Log.Error($"新组件固定铸造失败：role={role.Guid}, group={group}, draw={drawCount + 1}, template={rewardId}, error={error}");
                return false;
            }

            DData template;
            UnitEns target;
            // Short-circuit order: the target is looked up only after the snapshot succeeds, and
            // error holds the message of whichever call failed.
            if (!rewardConfig.TryBuildSnapshot(out template, out error)
                || !role.TryGetPartExTarget(rewardConfig.UnitId, out target, out error))
            {
                Log.Error($"新组件固定铸造失败：role={role.Guid}, group={group}, draw={drawCount + 1}, template={rewardId}, error={error}");
                return false;
            }
            // Each result gets a fresh result id "rid" and creation time "ct", plus the node's
            // current instance id "ti" and revision "tr"; both are 0 when the node is still empty.
            template.SetLong("rid", IdGenerater.GenerateId());
            template.SetLong("ct", DateMgr.Game.Now);
            template.SetLong("ti", target?.IID ?? 0);
            template.SetInt("tr", target?.PartExRevision ?? 0);
            result = template;
            return true;
        }

        /// <summary>
        /// Random forge path shared by the first-draw logic; the default cap of 9 means no quality
        /// cap.
        /// </summary>
        private static bool TryGeneratePartExRandomForgeResult(Role role, out DData result, out string error,
            int maxQuality = 9)
        {
            // The counts of refine attributes already installed are passed to the generator as the
            // duplicate-check context for this forge.
            Dictionary<string, int> installedAttrCounts = role.GetPartExInstalledRefineAttrCounts();
            bool success = role.TryGeneratePartExResult(out result, out error, 0, 0, installedAttrCounts, maxQuality);
            if (!success)
            {
                Log.Error($"新组件随机铸造生成失败：role={role.Guid}, maxQuality={maxQuality}, error={error}");
            }
            return success;
        }

        /// <summary>在当前铸造品质上限内按配置权重抽取品质。</summary>
        private static PartExQuality SelectPartExForgeQuality(PartExArtisanLevelConfig config, int maxQuality)
        {
            // A cap of 9 skips the filtering below and uses the configuration's own uncapped
            // selection.
            if (maxQuality == 9)
            {
                return config.SelectQuality();
            }
            // An out-of-range cap, or a weight table that is not exactly nine entries (one per
            // quality), yields None so only this forge fails.
            if (maxQuality <= 0 || maxQuality > 9
                || config.QualityWeights == null || config.QualityWeights.Length != 9)
            {
                return PartExQuality.None;
            }

            // Only the first maxQuality weights are copied, and non-positive weights stay 0. With
            // weights 50,30,20,… and cap 3 the total is 100, and qualities above 3 can never be
            // chosen.
            int[] weights = new int[maxQuality];
            long totalWeight = 0;
            for (int i = 0; i < weights.Length; i++)
            {
                if (config.QualityWeights[i] <= 0)
                {
                    continue;
                }
                weights[i] = config.QualityWeights[i];
                totalWeight += weights[i];
            }

            // 逐项求和；总和非法时只让当前铸造失败。
            if (totalWeight <= 0 || totalWeight > int.MaxValue)
            {
                return PartExQuality.None;
            }
            // The total is summed as a long and checked above, so the cast to int cannot overflow.
            int index = RandomX.I.Select(weights, (int)totalWeight);
            // Weight position i maps to quality i+1, so index 0 is quality 1 and index 8 would be
            // quality 9.
            return index < 0 || index >= weights.Length ? PartExQuality.None : (PartExQuality)(index + 1);
        }

        /// <summary>统计已安装且有效的养成节点洗练词条ID，作为本次铸造查重上下文。</summary>
        private static Dictionary<string, int> GetPartExInstalledRefineAttrCounts(this Role role)
        {
            // Counts every refine attribute id on every PartEx node unit, so the same id on two
            // nodes, or twice on one node, counts twice. Units without refine data, null entries
            // and empty ids are skipped.
            Dictionary<string, int> installedAttrCounts = new Dictionary<string, int>();
            foreach (UnitEns unit in role.UnitContainer.Values)
            {
                if (!PartExConfigCategory.Instance.IsPartExNode(unit.UnitId))
                {
                    continue;
                }
                DData[] refineAttrs = unit.PartExRefineAttrs;
                if (refineAttrs == null)
                {
                    continue;
                }
                foreach (DData refineAttr in refineAttrs)
                {
                    string attrId = refineAttr?.QueryString("a");
                    if (string.IsNullOrEmpty(attrId))
                    {
                        continue;
                    }
                    // TryGetValue leaves count at 0 for an unseen id, so the first occurrence
                    // stores 1.
                    installedAttrCounts.TryGetValue(attrId, out int count);
                    installedAttrCounts[attrId] = count + 1;
                }
            }
            return installedAttrCounts;
        }

        /// <summary>
        /// 发放新组件：奖励模式进入待选择队列，安装与铸造结算模式只允许单件且节点必须为空。
        /// </summary>
        /// <param name="amount">发放数量</param>
        /// <param name="rewardSeed">固定奖励模板的种子，仅奖励模式可用。</param>
        public static long AddPartEx(this Role role,
                                        int partId,
                                        int rewardClassId,
                                        string logFrom,
                                        int amount,
                                        PartExAddMode addMode,
                                        int magicType = 0,
                                        int ensType = 0,
                                        bool updatePower = false,
                                        long rewardSeed = 0)
        {
            // Checks run in a fixed order: configuration, amount, quality (Reward and Install
            // only), reward snapshot (Reward only), seed allowed only in Reward mode. Reward mode
            // then branches off. The other modes must issue exactly one item onto an empty node.
            // Returns the new instance id, or the value from the reward path; 0 means nothing was
            // issued.
            UnitConfig unitConfig = UnitConfigCategory.Instance.Get(partId);
            PartExConfig partExConfig = PartExConfigCategory.Instance.GetByUnitId(partId);
            // Comparing against true also rejects a missing unit config, since the
            // null-conditional gives null instead of false.
            if (role == null || unitConfig?.UnitType.IsPart() != true || partExConfig == null)
            {
                Log.Error($"添加日版新组件失败，配置无效: unit={partId}, from={logFrom}");
                return 0;
            }
            if (amount <= 0)
            {
                Log.Error($"添加日版新组件失败，数量无效: role={role.Guid}, unit={partId}, amount={amount}, from={logFrom}");
                return 0;
            }
            // 奖励和安装模式的品质由奖励ID推导。
            PartExQuality quality = PartExQuality.Normal;
            // ForgeResolve keeps Normal quality here; that mode installs without a result, so the
            // quality is not used.
            if (addMode == PartExAddMode.Reward || addMode == PartExAddMode.Install)
            {
                if (!TryGetPartExRewardQuality(partId, rewardClassId, out quality))
                {
                    Log.Error($"添加日版新组件失败，奖励ID或品质无效: role={role.Guid}, unit={partId}, reward={rewardClassId}, from={logFrom}");
                    return 0;
                }
            }
            DData fixedReward = null;
            if (addMode == PartExAddMode.Reward
                && !PartExRewardConfigCategory.TryBuildRewardSnapshot(rewardClassId, rewardSeed, out fixedReward, out string rewardError))
            {
                Log.Error($"新组件奖励拒绝发放，仅记录日志：stage=AddPartEx, role={role.Guid}, reward={rewardClassId}, seed={rewardSeed}, amount={amount}, from={logFrom}, error={rewardError}");
                return 0;
            }
            // 只有奖励模式可以携带种子。
            if (addMode != PartExAddMode.Reward && rewardSeed != 0)
            {
                Log.Error($"新组件奖励拒绝发放，仅记录日志：stage=AddPartEx, role={role.Guid}, reward={rewardClassId}, seed={rewardSeed}, amount={amount}, from={logFrom}, mode={addMode}");
                return 0;
            }
            if (addMode == PartExAddMode.Reward)
            {
                // 奖励模式不限单件。
                return role.AddPartExReward(partId, rewardClassId, logFrom, amount, quality, magicType, ensType, updatePower, fixedReward);
            }
            // From here on only Install and ForgeResolve remain meaningful, and both place one
            // instance on the node.
            if (amount != 1)
            {
                Log.Error($"添加日版新组件失败，调用方式{addMode}只允许单件: role={role.Guid}, unit={partId}, amount={amount}, from={logFrom}");
                return 0;
            }
            // A false return is a lookup error. A true return with a null target means the node is
            // empty, which these modes require.
            if (!role.TryGetPartExTarget(partId, out UnitEns existing, out string error))
            {
                Log.Error($"添加日版新组件失败: role={role.Guid}, unit={partId}, error={error}, from={logFrom}");
                return 0;
            }
            // 节点已有实例时拒绝重复发放。
            if (existing != null)
            {
                Log.Error($"重复添加日版新组件节点，拒绝叠加: role={role.Guid}, unit={partId}, iid={existing.IID}, from={logFrom}");
                return 0;
            }

            DData installResult = null;
            // Install mode builds a level-1 gift result with the derived quality; ForgeResolve
            // leaves installResult null and creates a bare instance.
            if (addMode == PartExAddMode.Install
                && !TryBuildGiftPartExResult(partId, quality, existing, out installResult, out error, 1))
            {
                Log.Error($"添加日版赠送组件失败: role={role.Guid}, unit={partId}, error={error}, from={logFrom}");
                return 0;
            }
            // Any mode other than the three known ones is rejected here, before any unit is
            // created.
            if (addMode != PartExAddMode.Install && addMode != PartExAddMode.ForgeResolve)
            {
                Log.Error($"添加日版新组件失败，调用方式无效: role={role.Guid}, unit={partId}, mode={addMode}, from={logFrom}");
                return 0;
            }
            // Install always refreshes combat power; ForgeResolve refreshes only when the caller
            // asks.
            return role.CreateInstalledPartEx(partId, rewardClassId, logFrom, magicType, ensType, installResult,
                addMode == PartExAddMode.Install || updatePower);
        }

        /// <summary>奖励ID等于组件ID时为正常品质，否则按 组件ID*1000+品质 推导。</summary>
        private static bool TryGetPartExRewardQuality(int partId, int rewardClassId, out PartExQuality quality)
        {
            // A reward id equal to the part id means Normal quality. Otherwise partId*1000+quality
            // is expected: for part 5003, reward 5003004 gives quality 4, while 5003010 (index 10)
            // or a different prefix returns false.
            quality = PartExQuality.Normal;
            if (rewardClassId == partId)
            {
                return true;
            }
            int index = rewardClassId % 1000;
            if (rewardClassId / 1000 != partId
                || index < 1 || index > 9)
            {
                return false;
            }
            quality = (PartExQuality)index;
            return true;
        }

        /// <summary>生成奖励结果；空节点直接安装第一件，其余进入待选择队列。</summary>
        private static long AddPartExReward(this Role role,
            int partId, int rewardClassId, string logFrom, int amount, PartExQuality quality, int magicType, int ensType,
            bool updatePower, DData fixedReward = null)
        {
            // Target lookup happens once. Every result built below is stamped with this node's
            // instance id and revision as they were at this moment.
            if (!role.TryGetPartExTarget(partId, out UnitEns existing, out string error))
            {
                Log.Error($"添加日版奖励组件失败: role={role.Guid}, unit={partId}, error={error}, from={logFrom}");
                return 0;
            }
            // With a fixed template, any queued head is first moved into the empty current slot.
            // If that rebind fails, the reward stops before anything is built.
            if (fixedReward != null && !TryEnsurePartExPendingResult(role, out _, out error))
            {
                Log.Error("固定组件发放前队列检查失败：role=" + role.Guid + ", error=" + error);
                return 0;
            }

            // 先生成本次要发放的所有结果。
            DData[] results = new DData[amount];
            // All results are built before anything is installed or queued, so a build failure
            // returns 0 with no state changed.
            for (int i = 0; i < results.Length; i++)
            {
                if (fixedReward != null)
                {
                    // 克隆固定模板，并为每件写入独立的结果ID、时间和目标。
                    results[i] = PartExResultData.Clone(fixedReward);
                    results[i].SetLong("rid", IdGenerater.GenerateId());
                    results[i].SetLong("ct", DateMgr.Game.Now);
                    results[i].SetLong("ti", existing?.IID ?? 0);
                    results[i].SetInt("tr", existing?.PartExRevision ?? 0);
                }
                else if (!TryBuildGiftPartExResult(partId, quality, existing, out results[i], out error, 1))
                {
                    Log.Error($"生成日版奖励组件失败: role={role.Guid}, unit={partId}, index={i}, error={error}, from={logFrom}");
                    return 0;
                }
            }

            // Checks both the current pending result and the whole queue for this unit id, so an
            // empty node with a waiting result still queues everything.
            bool hasPending = HasPartExPendingResult(role.PartExInfo, partId);
            long lastIid = 0;
            int installed = 0;
            // 节点为空且无待处理结果时直接安装第一件。
            if (existing == null && !hasPending)
            {
                lastIid = role.CreateInstalledPartEx(partId, rewardClassId, logFrom, magicType, ensType, results[0], true);
                if (lastIid <= 0)
                {
                    return 0;
                }
                existing = role.UnitContainer.GetUnit(lastIid);
                installed = 1;
            }
            int enqueued = 0;
            // Starting at installed skips the result that was just placed on the node.
            for (int i = installed; i < results.Length; i++)
            {
                // A queue failure returns right away. Items installed or queued before it stay
                // issued and no reward log is written for them.
                if (!role.TryEnqueuePartExResult(results[i], out error))
                {
                    Log.Error($"日版奖励组件入队失败: role={role.Guid}, unit={partId}, index={i}, error={error}, from={logFrom}");
                    return lastIid;
                }
                // The return value keeps the installed instance id if there is one; otherwise it
                // becomes the "rid" of the first queued result, which is a result id, not an
                // instance id.
                lastIid = lastIid > 0 ? lastIid : results[i].QueryLong("rid", 0);
                ++enqueued;
            }
            // 奖励日志ID为 组件ID*1000+品质。
            if (enqueued > 0)
            {
                // Builds the log id from the first queued result's "q". Part 5003 with quality 4
                // gives 5003004, the same format TryGetPartExRewardQuality parses.
                int reedem = partId * 1000 + results[installed].QueryInt("q", (int)PartExQuality.None);
                AddReward(role, reedem, enqueued, magicType);
                Log.Info($"日版奖励组件已进入待选择队列: role={role.Guid}, unit={partId}, count={enqueued}, from={logFrom}");
            }
            // Power is refreshed only through direct installation, so a request to refresh with
            // nothing installed is only logged.
            if (updatePower && installed == 0)
            {
                Log.Info($"日版奖励组件未直接安装，跳过战力刷新: role={role.Guid}, unit={partId}, from={logFrom}");
            }
            return lastIid;
        }
        /// <summary>
        /// Returns false only when classId is not a template reward id. Once it is, true is
        /// returned even if issuing failed, so the caller treats the reward as handled and the
        /// failure exists only in the log.
        /// </summary>
        private static bool TryGivePartExTemplateReward(this Role role, int classId, int amount,
            string logFrom, int magicType, long seed)
        {
            if (!PartExRewardConfigCategory.IsPartExRewardId(classId))
            {
                return false;
            }
            // A non-positive amount logs the failure without calling AddPart.
            if (amount <= 0 || role.AddPart(classId, logFrom, 0, amount, magicType, 0, true, seed) <= 0)
            {
                Log.Error($"固定组件奖励发放失败，仅记录日志：stage=AddPart, role={role.Guid}, reward={classId}, seed={seed}, amount={amount}, magicType={magicType}, from={logFrom}");
            }
            return true;
        }

        /// <summary>
        /// Returns true when the reward check reports an error, after logging the exported rewards
        /// that were not issued; false means the check found nothing wrong.
        /// </summary>
        private static bool TryLogPartExTemplateSendFailure(this Role role,
            IList<BonusInfo> rewards, string logFrom)
        {
            string error = PartExRewardConfigCategory.CheckRewards(rewards);
            if (error == null)
            {
                return false;
            }
            DData unissued = new DData("rewards", BonusInfo.Export(rewards, null));
            Log.Error($"固定组件奖励发放失败，仅记录日志：stage=SendBonusCheck, role={role.Guid}, from={logFrom}, error={error}, unissued={unissued}");
            return true;
        }

        /// <summary>创建已安装（解锁）的新组件实体，可选写入铸造结果。</summary>
        private static long CreateInstalledPartEx(this Role role, int partId, int rewardClassId,
                                                 string logFrom, int magicType, int ensType,
                                                 DData installResult, bool refreshPower)
        {
            // The record holds only the unit id and, when ensType is positive, the type "t"; the
            // result data is applied after the entity exists.
            long iid = role.BuildIID();
            DData record = new DData("UnitId", partId);
            if (ensType > 0) record.SetInt("t", ensType);
            // The as-cast yields null if the container returns no entity or one that is not a
            // UnitEns, and that is reported as a creation failure.
            var unit = role.UnitContainer.New(iid.UID(), record) as UnitEns;
            if (unit == null)
            {
                Log.Error($"添加日版新组件失败，实体创建异常: role={role.Guid}, unit={partId}, from={logFrom}");
                return 0;
            }

            unit.Num = 1;
            if (installResult != null)
            {
                ApplyPartExResult(unit, installResult);
            }
            // Without a result the caller's reward id is logged as given; with one the id is
            // rebuilt as partId*1000+quality from the result.
            int rewardLogId = installResult == null ? rewardClassId : partId * 1000 + installResult.QueryInt("q", (int)PartExQuality.None);
            AddReward(role, iid, rewardLogId, 1, magicType);
            LogUtil.LogUnit(role, unit, 1, 1, logFrom, true, 1);
            role.AddExtraMessage(56);
            // Callers that create several units in a row pass false here and refresh once at the
            // end.
            if (refreshPower)
            {
                role.CultivateData.RefreshPartAddtionAttr();
                role.AddExtraMessage(11, 26L);
            }
            return iid;
        }
        /// <summary>把铸造结果安装到空的养成节点上。</summary>
        public static bool TryInstallPartExForgeResult(this Role role, DData result, out long iid, out string error)
        {
            // Reads the unit id from the result's "uid". The node must be a PartEx unit and still
            // empty; the instance is created with the unit id as reward id and power is refreshed.
            iid = 0;
            error = null;
            int unitId = result?.QueryInt("uid", 0) ?? 0;
            if (unitId <= 0 || !PartExConfigCategory.Instance.IsPartExUnit(unitId))
            {
                error = $"首次铸造结果组件ID无效：{unitId}";
                return false;
            }
            if (!role.TryGetPartExTarget(unitId, out UnitEns existing, out error))
            {
                return false;
            }
            if (existing != null)
            {
                error = $"首次铸造安装时节点已经存在组件：{unitId}";
                return false;
            }
            iid = role.CreateInstalledPartEx(unitId, unitId, "新组件铸造", 1, 0, result, true);
            if (iid <= 0)
            {
                error = $"首次铸造组件安装失败：{unitId}";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds one complete result in memory and changes no role state. Quality must be 1–9 with
        /// a configuration that gives positive dismantle essence, and the drawn refine count must
        /// lie inside that quality's bounds. Base attack, defense and HP come from the level
        /// configuration.
        /// </summary>
        private static bool TryBuildGiftPartExResult(int partId, PartExQuality quality, UnitEns target,
            out DData result, out string error, int level = GiftPartExLevel)
        {
            result = null;
            error = null;
            PartExQualityConfig qualityConfig = PartExQualityConfigCategory.Instance.GetQualityConfig(quality);
            if ((int)quality < 1 || (int)quality > 9 || qualityConfig == null || qualityConfig.DismantleEssence <= 0)
            {
                error = $"赠送组件品质配置无效：quality={quality}";
                return false;
            }
            int refineCount = qualityConfig.SelectRefineCount();
            if (refineCount < PartExQualityConfigCategory.GetMinRefineCount(quality)
                || refineCount > PartExQualityConfigCategory.GetMaxRefineCount(quality))
            {
                error = $"赠送组件洗练条数无效：quality={quality}, count={refineCount}";
                return false;
            }

            PartExBaseAttrConfig baseConfig = PartExBaseAttrConfigCategory.Instance.GetLevelConfig(level);
            if (baseConfig == null || !baseConfig.SelectBaseAttrs(quality,
                out Fix64 atk, out Fix64 defend, out Fix64 hp))
            {
                error = $"赠送组件基础属性生成失败：level={level}, quality={quality}";
                return false;
            }

            DData baseAttrs = new DData();
            baseAttrs.SetFix64("Atk", atk);
            baseAttrs.SetFix64("Defend", defend);
            baseAttrs.SetFix64("Hp", hp);
            if (!TryGeneratePartExRefineAttrs(quality, refineCount, out DData[] refines, out error))
            {
                return false;
            }
            // The target's instance id and revision (0 when no target is given) are written into
            // the result, as in the other result builders.
            result = PartExResultData.Create(IdGenerater.GenerateId(), partId, level, (int)quality,
                baseAttrs, refines, 0, qualityConfig.DismantleEssence,
                target?.IID ?? 0, target?.PartExRevision ?? 0, 0,
                0, DateMgr.Game.Now);
            return true;
        }
        #endregion
        /// <summary>
        /// GM rebuild with four phases. First it builds new results for every enabled non-default
        /// node, so a failure there changes nothing. Then it collects the part units to remove and
        /// the team slots they occupy. Then it removes them and clears pending and resolve state.
        /// Finally it installs the new units, puts them back into those slots and refreshes power
        /// once.
        /// </summary>
        public static bool TryResetDebugPartEx(this Role role, int quality, out DData response, out string error)
        {
            response = null;
            error = null;
            PartExInfo info = role?.PartExInfo;
            if (info == null || quality < 1 || quality > 9)
            {
                error = "请输入1到9的组件品质，并确认新组件存档已初始化";
                return false;
            }
            var forgeLevelConfig = PartExForgeLevelConfigCategory.Instance.GetLevelConfig(info.ForgeLevel);
            if (forgeLevelConfig == null)
            {
                error = $"缺少铸造机等级配置：{info.ForgeLevel}";
                return false;
            }

            var defaultResults = new Dictionary<int, DData>();
            foreach (PartExConfig config in PartExConfigCategory.Instance.GetEnabledConfigs())
            {
                if (config.IsDefault)
                {
                    continue;
                }
                // Each node may appear once and must be of part type; a duplicate or invalid entry
                // aborts before any removal.
                if (UnitConfigCategory.Instance.Get(config.UnitId)?.UnitType.IsPart() != true || defaultResults.ContainsKey(config.UnitId))
                {
                    error = $"测试组件目录配置无效或重复：{config.UnitId}";
                    return false;
                }
                // A part level is drawn for each node and must fall within the forge level's
                // minimum and maximum.
                int partLevel = forgeLevelConfig.SelectPartLevel();
                if (partLevel <= 0 || partLevel < forgeLevelConfig.MinPartLevel || partLevel > forgeLevelConfig.MaxPartLevel)
                {
                    error = $"铸造机对应组件等级生成失败：{info.ForgeLevel}";
                    return false;
                }
                if (!TryBuildGiftPartExResult(config.UnitId, (PartExQuality)quality, null, out DData result, out error, partLevel))
                {
                    return false;
                }
                defaultResults.Add(config.UnitId, result);
            }
            // With no buildable nodes the method returns before removal, so existing data stays.
            if (defaultResults.Count == 0)
            {
                error = "没有可生成的新组件养成节点，未清理原数据";
                return false;
            }

            // 先收集待清理的单位和所在队伍槽位再删除。
            var removals = new List<UnitEns>();
            var occupants = new List<(TeamEns Team, int Slot, int PartId)>();
            foreach (UnitEns unit in role.UnitContainer.Values)
            {
                // Unit id 91011 and default PartEx nodes are kept through the reset.
                if (unit.UnitId == 91011)
                {
                    continue;
                }
                if (PartExConfigCategory.Instance.GetByUnitId(unit.UnitId)?.IsDefault == true)
                {
                    continue;
                }
                UnitConfig unitConfig = unit.Config();
                if (unitConfig?.UnitType.IsPart() != true && !PartExConfigCategory.Instance.IsPartExId(unit.UnitId))
                {
                    continue;
                }
                removals.Add(unit);
                // The slot and the channel part id are stored so that the new instance of the
                // matching part can take the same slot after the old unit is removed.
                foreach (TeamEns team in role.Teams.Values)
                {
                    if (team.HasUnit(unit.IID))
                    {
                        occupants.Add((team, team.GetSlot(unit.IID), UnitConfigCategory.GetChannelPartId(unit.UnitId)));
                    }
                }
            }
            // Removal runs after the scan, so the container is not changed while its Values are
            // enumerated.
            foreach (UnitEns unit in removals)
            {
                RemoveUnit(role, unit.IID, "GM", false, false);
            }
            // The pending result, its queue, the auto task and the last resolve data are all
            // cleared, because they refer to the removed units.
            info.PendingResult = null;
            info.PendingResultQueue = new DData[0];
            info.AutoTask = null;
            info.LastResolvedResultId = 0;
            info.LastResolveResponse = null;

            var installed = new Dictionary<int, UnitEns>();
            foreach (KeyValuePair<int, DData> pair in defaultResults)
            {
                // Power refresh is passed as false and done once after all units and team slots
                // are in place.
                long iid = role.CreateInstalledPartEx(pair.Key, pair.Key, "GM", 1, 0, pair.Value, false);
                UnitEns unit = role.UnitContainer.GetUnit(iid);
                if (unit == null)
                {
                    // At this point the old units are already removed, so a creation failure is
                    // raised as an exception instead of an error result.
                    throw new InvalidOperationException($"GM新组件创建失败：role={role.Guid}, unit={pair.Key}");
                }
                installed.Add(pair.Key, unit);
            }
            foreach ((TeamEns team, int slot, int partId) in occupants)
            {
                // A slot is refilled only when a new unit exists for the mapped part id; other
                // slots stay as removal left them.
                if (installed.TryGetValue(partId, out UnitEns replacement))
                {
                    team.UnitUp(slot, replacement);
                }
            }

            info.SchemaVersion = 3;
            role.CultivateData.RefreshPartAddtionAttr();
            role.AddExtraMessage(11, 26L);
            response = new DData("count", installed.Count, "quality", quality, "forgeLevel", info.ForgeLevel);
            Log.Info($"GM新组件重建：role={role.Guid}, quality={quality}, forgeLevel={info.ForgeLevel}, removed={removals.Count}, installed={installed.Count}");
            return true;
        }

        /// <summary>
        /// A match is searched by "uid" in the current pending result and then in each queue entry.
        /// A null info gives false, because the null-conditional value never equals an int.
        /// </summary>
        private static bool HasPartExPendingResult(PartExInfo info, int unitId)
        {
            if (info?.PendingResult?.QueryInt("uid", 0) == unitId)
            {
                return true;
            }
            DData[] queue = info?.PendingResultQueue;
            if (queue == null)
            {
                return false;
            }
            foreach (DData result in queue)
            {
                if (result?.QueryInt("uid", 0) == unitId)
                {
                    return true;
                }
            }
            return false;
        }
        private static bool TryEnqueuePartExResult(this Role role, DData result, out string error)
        {
            error = null;
            if (role?.PartExInfo == null || result == null)
            {
                error = "新组件队列或结果未初始化";
                return false;
            }
            // The queue head is moved into the empty current slot first, so usingQueue tells
            // whether the current slot is already taken.
            if (!TryEnsurePartExPendingResult(role, out bool usingQueue, out error))
            {
                return false;
            }

            // 入队前克隆结果。
            DData queued = PartExResultData.Clone(result);
            // With the current slot free, the clone is rebound to the node's present instance and
            // revision and becomes the current result.
            if (!usingQueue)
            {
                if (!role.TryBindPartExResultTarget(queued, out error))
                {
                    return false;
                }
                role.PartExInfo.PendingResult = queued;
                return true;
            }

            // Appending copies the array with one extra slot; a null queue counts as empty. Queued
            // entries are not rebound until they are moved into the current slot.
            DData[] current = role.PartExInfo.PendingResultQueue ?? new DData[0];
            var expanded = new DData[current.Length + 1];
            for (int i = 0; i < current.Length; i++)
            {
                expanded[i] = current[i];
            }
            expanded[current.Length] = queued;
            role.PartExInfo.PendingResultQueue = expanded;
            return true;
        }

        /// <summary>无当前结果但队列非空时提升队首为当前结果。</summary>
        public static bool TryEnsurePartExPendingResult(this Role role, out bool hasPending, out string error)
        {
            hasPending = false;
            error = null;
            PartExInfo info = role?.PartExInfo;
            if (info == null)
            {
                error = "新组件系统存档未初始化";
                return false;
            }
            // An existing current result is left as it is and reported as pending.
            if (info.PendingResult != null)
            {
                hasPending = true;
                return true;
            }
            DData[] queue = info.PendingResultQueue;
            // An empty queue is a success with hasPending false.
            if (queue == null || queue.Length == 0)
            {
                return true;
            }
            return role.TryPromoteNextPartExResult(out hasPending, out error);
        }

        /// <summary>
        /// Called only when the current slot is empty, since the current result is overwritten
        /// here. An empty or null queue is normalized to a null current result and an empty array.
        /// </summary>
        private static bool TryPromoteNextPartExResult(this Role role, out bool hasNext, out string error)
        {
            hasNext = false;
            error = null;
            DData[] queue = role?.PartExInfo?.PendingResultQueue;
            if (queue == null || queue.Length == 0)
            {
                if (role?.PartExInfo != null)
                {
                    role.PartExInfo.PendingResult = null;
                    role.PartExInfo.PendingResultQueue = new DData[0];
                }
                return true;
            }

            // 提升前重新绑定目标；失败时保留原队列。
            DData newResult = PartExResultData.Clone(queue[0]);
            if (newResult == null || !role.TryBindPartExResultTarget(newResult, out error))
            {
                return false;
            }
            // The remaining entries keep their order, so results come out first in, first out.
            var remaining = new DData[queue.Length - 1];
            for (int i = 1; i < queue.Length; i++)
            {
                remaining[i - 1] = queue[i];
            }
            role.PartExInfo.PendingResult = newResult;
            role.PartExInfo.PendingResultQueue = remaining;
            hasNext = true;
            return true;
        }

        private static bool TryBindPartExResultTarget(this Role role, DData result, out string error)
        {
            error = null;
            int unitId = result?.QueryInt("uid", 0) ?? 0;
            // The lookup's own error message is kept when it has one; only an invalid unit id gets
            // the generic message.
            if (unitId <= 0 || !role.TryGetPartExTarget(unitId, out UnitEns target, out error))
            {
                error = error ?? $"待处理结果组件ID无效：{unitId}";
                return false;
            }
            // An empty node is written as target 0 and revision 0.
            result.SetLong("ti", target?.IID ?? 0);
            result.SetInt("tr", target?.PartExRevision ?? 0);
            return true;
        }
        public static void AddPartExForgeExp(this Role role)
        {
            PartExInfo info = role?.PartExInfo;
            // Does nothing when there is no save data or no configuration for the current forge
            // level.
            PartExForgeLevelConfig config = info == null ? null : PartExForgeLevelConfigCategory.Instance.GetLevelConfig(info.ForgeLevel);
            if (config == null)
            {
                return;
            }

            int originalLevel = info.ForgeLevel;
            // Adds the experience of the current level's configuration. For example, at 90/100
            // with a gain of 30 the role reaches the next level with 20, and the loop can cross
            // more than one level.
            info.ForgeExp += config.ForgeExp;
            // A NeedExp of 0 or less stops leveling at that level.
            while (config.NeedExp > 0 && info.ForgeExp >= config.NeedExp)
            {
                PartExForgeLevelConfig nextConfig = PartExForgeLevelConfigCategory.Instance.GetNextLevelConfig(info.ForgeLevel);
                if (nextConfig == null)
                {
                    // 满级后保留溢出经验。
                    break;
                }
                // The level becomes the next configuration's Id, and that configuration's NeedExp
                // applies on the next pass of the loop.
                info.ForgeExp -= config.NeedExp;
                info.ForgeLevel = nextConfig.Id;
                config = nextConfig;
            }
            // 升级后按原等级到新等级推送礼包。
            if (info.ForgeLevel > originalLevel)
            {
                // One push per call covers the whole span from the old level to the new one, even
                // when several levels were gained.
                GiftPackComponentSystem.TryPushPartEx(SingleComponent<GiftPackComponent>.Instance, role, originalLevel, info.ForgeLevel);
            }
        }

        /// <summary>到期时完成工匠升级。</summary>
        public static bool TryCompletePartExArtisanUpgrade(this Role role, int now, out bool completed, out string error)
        {
            completed = false;
            error = null;
            PartExInfo info = role?.PartExInfo;
            if (info == null)
            {
                error = "新组件系统存档未初始化";
                return false;
            }
            // A target level of 0 means no upgrade is running; this returns success with completed
            // false.
            if (info.ArtisanTargetLevel <= 0)
            {
                return true;
            }
            // A target at or below the current level is stale and is cleared without being
            // reported as completed.
            if (info.ArtisanTargetLevel <= info.ArtisanLevel)
            {
                info.ClearPartExArtisanUpgrade();
                return true;
            }
            // Only a one-level step with an existing level configuration is accepted.
            if (info.ArtisanTargetLevel != info.ArtisanLevel + 1
                || PartExArtisanLevelConfigCategory.Instance.GetLevelConfig(info.ArtisanTargetLevel) == null)
            {
                error = $"工匠升级目标等级无效：current={info.ArtisanLevel}, target={info.ArtisanTargetLevel}";
                return false;
            }
            // 结束时间无效时报错；未到期时保持进行中。
            if (info.ArtisanFinishTime <= 0)
            {
                error = "工匠升级结束时间无效";
                return false;
            }
            // Before the finish time the upgrade stays in progress; this is success with completed
            // false.
            if (now < info.ArtisanFinishTime)
            {
                return true;
            }
            // The level is raised before the upgrade fields are cleared, so the target value is
            // still available to read.
            info.ArtisanLevel = info.ArtisanTargetLevel;
            info.ClearPartExArtisanUpgrade();
            completed = true;
            return true;
        }

        private static void ClearPartExArtisanUpgrade(this PartExInfo info)
        {
            // Resets every field of a running upgrade at once. After this,
            // TryCompletePartExArtisanUpgrade sees a target of 0 and treats the upgrade as idle.
            info.ArtisanTargetLevel = 0;
            info.ArtisanStartTime = 0;
            info.ArtisanFinishTime = 0;
            info.ArtisanEssenceCost = 0;
            info.ArtisanAccelerateCost = 0;
        }
    }
}

/*
 * Implements experimental part forging: forging a new component (9690), resolving a pending forge
 * result (9691), recovering the pending result (9695), and starting, speeding up and finishing
 * artisan upgrades (9692, 9693, 9694). PartExRequestLimiter throttles forge, resolve and recover
 * for each role with a one-second sliding window. Forge first settles any due artisan upgrade and
 * refuses while a pending result exists. It then either installs its result at once or stores it
 * in player.PartExInfo.PendingResult, where resolve settles it later. Every artisan handler
 * settles through TryCompletePartExArtisanUpgrade before changing the upgrade fields on
 * player.PartExInfo.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ETHotfix
{
    /// <summary>
    /// Rate limiter for each role. The request timestamp queues are kept in a ConditionalWeakTable
    /// keyed by Role, so an entry lives only as long as its Role object is reachable.
    /// </summary>
    internal static class PartExRequestLimiter
    {
        /// <summary>
        /// Holds one timestamp queue per limited action. TryEnter locks this object, so all three
        /// queues of one role share a single lock.
        /// </summary>
        private sealed class RequestWindow
        {
            internal readonly Queue<long> Forge = new Queue<long>();
            internal readonly Queue<long> Resolve = new Queue<long>();
            internal readonly Queue<long> Recover = new Queue<long>();
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Role, RequestWindow> s_Windows =
            new System.Runtime.CompilerServices.ConditionalWeakTable<Role, RequestWindow>();

        /// <summary>
        /// Returns false for a null role. Message 9691 (resolve) allows 12 requests per second and
        /// 9690 (forge) allows 6. Any other id, such as recover's 9695, uses the Recover queue with
        /// a limit of 6.
        /// </summary>
        internal static bool TryEnter(Role role, ushort messageId)
        {
            if (role == null) return false;
            // GetValue adds a new window the first time a role is seen and returns that same
            // window afterwards.
            var window = s_Windows.GetValue(role, _ => new RequestWindow());
            lock (window)
            {
                Queue<long> requests = messageId == 9691
                    ? window.Resolve
                    : (messageId == 9690 ? window.Forge : window.Recover);
                int limit = messageId == 9691 ? 12 : 6;
                // Stopwatch.Frequency is the number of timestamp ticks in one second, so the
                // window is one second long.
                return TryTake(requests, limit, Stopwatch.GetTimestamp(), Stopwatch.Frequency);
            }
        }

        /// <summary>
        /// Drops timestamps that are at least one window old, then admits the request only if fewer
        /// than limit remain, and records now. For example, with limit 6 and six stamps all within
        /// the last second, a seventh call returns false and records nothing. Once the oldest stamp
        /// is a full second old it is dropped and the next call succeeds.
        /// </summary>
        internal static bool TryTake(Queue<long> requests, int limit, long now, long second)
        {
            while (requests.Count > 0 && now - requests.Peek() >= second)
                requests.Dequeue();
            if (requests.Count >= limit) return false;
            requests.Enqueue(now);
            return true;
        }
    }

    /// <summary>
    /// 试验性铸造新组件。
    /// </summary>
    public class CMD_PART_EX_FORGE : RoleCommand
    {
        public override ushort GetMsgID() { return 9690; }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            if (!player.IsUnlock(Modfunction.OpenSwitch)) return ResponseUtil.CommonError("Unlock_Function");
            var globalConfig = PartExGlobalConfigCategory.Instance.GetGlobalConfig();
            // The limiter runs before the config checks, so a request that fails on bad config
            // still uses one slot of the role's forge window.
            if (!PartExRequestLimiter.TryEnter(player.Role, GetMsgID()))
                return ResponseUtil.CommonError("PartEx_RequestFast");
            if (globalConfig == null) return ResponseUtil.CommonError("Data_Error");
            if (globalConfig.ForgeCostItemId <= 0 || globalConfig.ForgeCostNum <= 0)
            {
                Log.Error($"新组件铸造扣费配置无效：role={player.Role.Guid}, item={globalConfig.ForgeCostItemId}, count={globalConfig.ForgeCostNum}");
                return ResponseUtil.CommonError("Data_Error");
            }
            // Restores the pending result first. A forge is refused with Data_Error while one is
            // still waiting, so a new result does not replace an unresolved one.
            if (!player.Role.TryEnsurePartExPendingResult(out var hasPreCheckpendingResult, out var pendingEnsureError))
            {
                Log.Error("新组件铸造前恢复队列失败：role=" + player.Role.Guid + ", error=" + pendingEnsureError);
                return ResponseUtil.CommonError("Data_Error");
            }
            if (hasPreCheckpendingResult) return ResponseUtil.CommonError("Data_Error");
            // Settles any artisan upgrade that is due before the forge result is generated; the
            // completed flag is not used here.
            if (!player.Role.TryCompletePartExArtisanUpgrade(DateMgr.Game.Now, out var preCompleted, out var artisanStartError))
            {
                Log.Error("新组件铸造前结算工匠升级失败：role=" + player.Role.Guid + ", error=" + artisanStartError);
                return ResponseUtil.CommonError("Data_Error");
            }
            // The balance before spending is kept so the deduction can be verified afterwards and
            // reported in the failure log.
            long costBefore = player.GetItemNum(globalConfig.ForgeCostItemId);
            if (costBefore < globalConfig.ForgeCostNum)
                return ResponseUtil.CommonError("NotEnough_Material");
            // The result is generated before any item is spent, so a generation failure costs the
            // player nothing.
            if (!player.Role.TryGeneratePartExForgeResult(out var result, out var forgeError))
                return ResponseUtil.CommonError("Data_Error");

            // A result whose ti value is 0 or missing is installed at once. A positive ti makes it
            // a pending choice for the resolve command.
            bool autoInstall = result.QueryLong("ti", 0) <= 0;
            long installedIid = 0;
            // Records how far settlement got, for the failure log: first cost, then install or
            // pending.
            string settlementStage = "cost";

            try
            {
                player.CostItem(globalConfig.ForgeCostItemId, globalConfig.ForgeCostNum, "新组件铸造");
                long afterCost = player.GetItemNum(globalConfig.ForgeCostItemId);
                // Confirms the balance dropped by exactly the cost. For example, 100 before and a
                // cost of 10 must leave 90; otherwise no component is granted.
                if (afterCost != costBefore - globalConfig.ForgeCostNum)
                {
                    FailAfterCost("实际扣费数量不符，停止发放组件");
                    return ResponseUtil.CommonError("Data_Error");
                }
                settlementStage = autoInstall ? "install" : "pending";

                if (autoInstall)
                {
                    if (!player.Role.TryInstallPartExForgeResult(result, out installedIid, out forgeError))
                    {
                        FailAfterCost(forgeError);
                        return ResponseUtil.CommonError("Data_Error");
                    }
                }
                else
                {
                    // Stores a clone of the result as the pending choice for message 9691 to
                    // resolve later.
                    player.PartExInfo.PendingResult = PartExResultData.Clone(result);
                }
            }
            catch (Exception ex)
            {
                // Any exception after spending is logged with the stage and balances and then
                // rethrown; the spent items are not returned here.
                FailAfterCost(ex.ToString());
                throw;
            }

            // Forge experience, record 1093, theme progress and the logs are applied only after
            // settlement succeeded.
            player.Role.AddPartExForgeExp();
            player.Role.AddRecord(1093, 1);
            player.Role.AddThemeProg(ThemeType.Hang_Jinjie, ThemeHangJinJie.PartForge, 0);
            int uid = result.QueryInt("uid", 0);
            // Maps the forged unit's type to the log's component code: Army 1, Turret 2, Armor 3,
            // anything else 0.
            int componentType = UnitConfigCategory.Instance.Get(uid).UnitType switch
            {
                UnitType.Army => 1,
                UnitType.Turret => 2,
                UnitType.Armor => 3,
                _ => 0,
            };
            DA.LogPart(player.Role, 1, componentType, uid, RadixHelper.UID(result.QueryLong("rid", 0)), 1);
            DA.LogDrawPart(player.Role, globalConfig.ForgeCostItemId, 1);

            var data = new DData();
            data.SetData("result", PartExResultData.Clone(result));
            data.SetInt("forgeLevel", player.PartExInfo.ForgeLevel);
            data.SetInt("forgeExp", player.PartExInfo.ForgeExp);
            data.SetBoolean("installed", autoInstall);
            data.SetLong("iid", installedIid);
            return data;

            // Logs what is needed to trace a charge that did not lead to a granted component. The
            // after value is read from the current balance at the time of logging.
            void FailAfterCost(string detail)
            {
                Log.Error($"新组件铸造结算失败：role={player.Role.Guid}, stage={settlementStage}, item={globalConfig.ForgeCostItemId}, count={globalConfig.ForgeCostNum}, before={costBefore}, after={player.GetItemNum(globalConfig.ForgeCostItemId)}, iid={installedIid}, result={result}, error={detail}");
            }
        }
    }

    /// <summary>
    /// 试验性铸造结果结算。
    /// </summary>
    public class CMD_PART_EX_RESOLVE : RoleCommand
    {
        public override ushort GetMsgID() => 9691;

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            if (!player.IsUnlock(Modfunction.OpenSwitch)) return ResponseUtil.CommonError("Unlock_Function");
            bool swapOnly = args.QueryBoolean("swapOnly", false);
            // Exactly one mode must be given: a normal resolve must send useNew, a swapOnly
            // request must not send it, and resultId must be positive.
            if ((!swapOnly && args.Query("useNew") == null)
                || (swapOnly && args.Query("useNew") != null)
                || args.QueryLong("resultId", 0) <= 0)
                return ResponseUtil.CommonError("Data_Error");

            // swapOnly always swaps; otherwise useNew decides. Dismantling the old part defaults
            // to true but is always false for swapOnly.
            bool swapTheme = swapOnly || args.QueryBoolean("useNew", false);
            bool dismantleOld = !swapOnly && args.QueryBoolean("dismantleOld", true);
            long requestedResultId = args.QueryLong("resultId", 0);
            // 解析会改变公开状态，必须真正限制。取消后自然重试的状态探查不能被限制。
            if (player.PartExInfo.LastResolvedResultId != requestedResultId
                && !PartExRequestLimiter.TryEnter(player.Role, GetMsgID()))
                return ResponseUtil.CommonError("PartEx_RequestFast");
            var powerPreview = args.QueryData("powerPreview");
            // When powerPreview is sent, it must pass IsPowerPreview for this resultId; leaving it
            // out skips the check.
            if (args.Query("powerPreview") != null
                && !PartExResultData.IsPowerPreview(powerPreview, requestedResultId))
                return ResponseUtil.CommonError("Data_Error");
            if (!player.Role.TryResolvePartExPendingResult(
                requestedResultId, swapTheme, out var resolved, out var error, dismantleOld,
                powerPreview))
            {
                Log.Error($"新组件待选结果结算失败：role={player.Role.Guid}, result={requestedResultId}, useNew={swapTheme}, dismantleOld={dismantleOld}, error={error}");
                return ResponseUtil.CommonError("Data_Error");
            }
            // On success, the response built by the role method is returned unchanged.
            return resolved;
        }
    }

    /// <summary>
    /// 恢复待选结果，不执行铸造或完成升级。
    /// </summary>
    public class CMD_PART_EX_RECOVER : RoleCommand
    {
        public override ushort GetMsgID() => 9695;

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            if (!player.IsUnlock(Modfunction.OpenSwitch)) return ResponseUtil.CommonError("Unlock_Function");
            // A previewPower flag is rejected here. A null args skips this check, because the
            // null-conditional comparison yields false.
            if (args?.QueryBoolean("previewPower", false) == true)
                return ResponseUtil.CommonError("Data_Error");
            if (!PartExRequestLimiter.TryEnter(player.Role, GetMsgID()))
                return ResponseUtil.CommonError("PartEx_RequestFast");
            if (!player.Role.TryEnsurePartExPendingResult(out var hasPendingResult, out var error))
            {
                Log.Error("新组件待选择队列恢复失败：role=" + player.Role.Guid + ", error=" + error);
                return ResponseUtil.CommonError("Data_Error");
            }
            var data = new DData();
            data.SetBoolean("hasPending", hasPendingResult);
            // The result field is sent only when a pending result exists, and it is a clone of
            // that result.
            if (hasPendingResult)
                data.SetData("result", PartExResultData.Clone(player.PartExInfo.PendingResult));
            return data;
        }
    }

    /// <summary>
    /// 开始新组件工匠升级，不创建定时任务。
    /// </summary>
    public class CMD_PART_EX_ARTISAN_UPGRADE : RoleCommand
    {
        public override ushort GetMsgID() => 9692;

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            if (!player.IsUnlock(Modfunction.OpenSwitch)) return ResponseUtil.CommonError("Unlock_Function");
            int now = DateMgr.Game.Now;
            // Settles a finished upgrade first. If one completes now, that counts as this
            // request's success and no new upgrade starts.
            if (!player.Role.TryCompletePartExArtisanUpgrade(now, out var completedBeforeStart, out var settleError))
            {
                Log.Error("新组件工匠升级前结算失败：role=" + player.Role.Guid + ", error=" + settleError);
                return ResponseUtil.CommonError("Data_Error");
            }
            var info = player.PartExInfo;
            if (completedBeforeStart) return new DData();
            // A target above the current level means an upgrade is still running, so a second one
            // cannot start.
            if (info.ArtisanTargetLevel > info.ArtisanLevel)
                return ResponseUtil.CommonError("Data_Error");

            // The current level's config holds the cost and duration, and the next level's config
            // gives the target id.
            var level = PartExArtisanLevelConfigCategory.Instance.GetLevelConfig(info.ArtisanLevel);
            var next = PartExArtisanLevelConfigCategory.Instance.GetNextLevelConfig(info.ArtisanLevel);
            if (level == null)
            {
                Log.Error($"缺少新组件工匠等级配置：role={player.Role.Guid}, level={info.ArtisanLevel}");
                return ResponseUtil.CommonError("Data_Error");
            }
            if (next == null) return ResponseUtil.CommonError("Data_Error"); // 已达最高等级
            // An UpgradeSeconds of 0 is allowed and sets the finish time to now.
            if (level.NeedEssence <= 0 || level.UpgradeSeconds < 0)
            {
                Log.Error($"新组件工匠升级配置无效：role={player.Role.Guid}, config={level.Id}");
                return ResponseUtil.CommonError("Data_Error");
            }
            if (player.GetItemNum(2147) < level.NeedEssence)
                return ResponseUtil.CommonError("NotEnough_Material");
            player.CostItem(2147, level.NeedEssence, "新组件工匠升级");

            info.ArtisanTargetLevel = next.Id;
            info.ArtisanStartTime = now;
            // The cast to long keeps the sum from overflowing int. For example, a start of 1000
            // with 3600 seconds finishes at 4600.
            info.ArtisanFinishTime = (long)now + level.UpgradeSeconds;
            info.ArtisanEssenceCost = level.NeedEssence;
            info.ArtisanAccelerateCost = 0;
            // Settles again right away, so an upgrade whose finish time is already reached can
            // complete within this request.
            if (!player.Role.TryCompletePartExArtisanUpgrade(now, out _, out settleError))
            {
                Log.Error("新组件工匠升级扣费后结算失败：role=" + player.Role.Guid + ", error=" + settleError);
                return ResponseUtil.CommonError("Data_Error");
            }
            return new DData();
        }
    }

    /// <summary>
    /// 使用钻石加速新组件工匠升级。
    /// </summary>
    public class CMD_PART_EX_ARTISAN_SPEED_UP : RoleCommand
    {
        public override ushort GetMsgID() => 9693;

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            if (!player.IsUnlock(Modfunction.OpenSwitch)) return ResponseUtil.CommonError("Unlock_Function");
            int now = DateMgr.Game.Now;
            if (!player.Role.TryCompletePartExArtisanUpgrade(now, out var completedBeforeSpeedUp, out var settleError))
            {
                Log.Error("新组件工匠加速前结算失败：role=" + player.Role.Guid + ", error=" + settleError);
                return ResponseUtil.CommonError("Data_Error");
            }
            // An upgrade that finished on its own before the speed-up costs no diamonds and
            // returns success.
            if (completedBeforeSpeedUp) return new DData();
            var info = player.PartExInfo;
            // Without a running upgrade there is nothing to speed up.
            if (info.ArtisanTargetLevel <= info.ArtisanLevel)
                return ResponseUtil.CommonError("Data_Error");

            // The diamond price comes from the time left until ArtisanFinishTime; a price of zero
            // or less is treated as an error.
            int cost = PartExGlobalConfigCategory.Instance.GetArtisanAccelerateDiamond(info.ArtisanFinishTime, now);
            if (cost <= 0) return ResponseUtil.CommonError("Data_Error");
            if (!player.CheckDiamond(cost)) return ResponseUtil.CommonError("NotEnough_Diamond");
            player.UseDiamond(cost, "新组件工匠升级");
            // The diamonds are added to this upgrade's running total, and the finish time moves to
            // now so the next settlement completes it.
            info.ArtisanAccelerateCost += cost;
            info.ArtisanFinishTime = now;
            // The upgrade must actually complete here. If settlement leaves it open after the
            // diamonds were spent, that is logged as an error.
            if (!player.Role.TryCompletePartExArtisanUpgrade(now, out bool completedAfterSpeedUp, out settleError)
                || !completedAfterSpeedUp)
            {
                Log.Error($"新组件工匠加速扣费后结算失败：role={player.Role.Guid}, completed={completedAfterSpeedUp}, error={settleError}");
                return ResponseUtil.CommonError("Data_Error");
            }
            return new DData();
        }
    }

    /// <summary>
    /// 结算已经到期的新组件工匠升级。
    /// </summary>
    public class CMD_PART_EX_ARTISAN_FINISH : RoleCommand
    {
        public override ushort GetMsgID() => 9694;

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            if (!player.IsUnlock(Modfunction.OpenSwitch)) return ResponseUtil.CommonError("Unlock_Function");
            if (!player.Role.TryCompletePartExArtisanUpgrade(DateMgr.Game.Now, out var completed, out var error))
            {
                Log.Error("新组件工匠自然升级结算失败：role=" + player.Role.Guid + ", error=" + error);
                return ResponseUtil.CommonError("Data_Error");
            }
            // Calling this before the finish time fails with Data_Error, since nothing completed.
            if (!completed) return ResponseUtil.CommonError("Data_Error");
            return new DData();
        }
    }
}

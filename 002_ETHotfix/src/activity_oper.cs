/*
 * Dispatches GM operations by the integer "type" on four sides: the game side (Handle), the zone
 * (ProcessZone), dists (ProcessDist) and area services (ProcessArea). On the game side, it
 * refreshes activities and themes, adds rush progress, drops ranks, forwards rank resets, and
 * resends top-ranked roles for cross-server themes. Types 8 and 9 reset a tactical trial. The
 * daily reset (8) first resets the zone, and a successful zone reset is posted on to dists, which
 * broadcast it. Both trial resets check the trial's StartTime against the request "version" before
 * any change and again after the awaits. They flush the changes, read Redis back to confirm the
 * saved values, and report an error asking for a rerun if the read-back differs.
 */
using System.Linq;
using ETModel;

namespace ETHotfix
{
    /*
    1：刷新活动
    2：刷新玩法
    3：冲榜活动增加积分
    4：删除排行榜
    5：排行数据重置
    6：跨服冲榜活动
    7：跨服级数
    8：试炼重置（每日）
    9：新手试炼重置
     */
    public class activity_oper : IGMCommand
    {
        /// <summary>
        /// Each case either returns its own response or breaks to the shared Success at the end.
        /// </summary>
        public override async ETTask<DData> Handle(Player player, DData args)
        {
            switch (args.QueryInt("type"))
            {
                case 8:
                    return await ResetTacticalTrial(player, args);
                case 9:
                    return await ResetTacticalTrialTutorial(player, args);
                case 1:
                    {
                        var id = args.QueryInt("id");
                        if (id > 0)
                        {
                            var key = id.ToString();
                            // The activity is removed before Refresh, so the refresh runs with no
                            // stored activity under this key. SendChanged then sends the key to
                            // the client.
                            player.Role.RemoveActivity(key);
                            ActivityComponentSystem.Refresh(SingleComponent<ActivityComponent>.Instance, player.Role, id);
                            player.Activities.SendChanged(key);
                        }
                        else
                        {
                            // The keys are copied first because the loop removes entries from the
                            // collection it would otherwise be enumerating. Each key must parse as
                            // an int, or int.Parse throws.
                            var keys = player.Role.Activities.Keys.ToArray();
                            foreach (var key in keys)
                            {
                                player.Role.RemoveActivity(key);
                                ActivityComponentSystem.Refresh(SingleComponent<ActivityComponent>.Instance, player.Role, int.Parse(key));
                                player.Activities.SendChanged(key);
                            }
                        }
                    }
                    break;
                case 2:
                    {
                        var id = args.QueryInt("id");
                        if (id > 0)
                        {
                            var theme = player.Role.GetTheme(id);
                            if (theme != null)
                            {
                                player.Role.RemoveTheme(theme);
                            }
                            // Refresh runs even when the role had no theme with this id.
                            ThemeComponentSystem.Refresh(SingleComponent<ThemeComponent>.Instance, player.Role, id);
                        }
                        else
                        {
                            // Snapshot before removal for the same reason as the activity keys.
                            var themes = player.Role.Themes.Values.ToArray();
                            foreach (Theme theme in themes)
                            {
                                player.Role.RemoveTheme(theme);
                                ThemeComponentSystem.Refresh(SingleComponent<ThemeComponent>.Instance, player.Role, theme.ID);
                            }
                            // A full theme reset also clears the Charge entries named by each
                            // week-card config's Balance and DeadLine.
                            foreach (var item in ThemeWeekCardConfigCategory.Instance.Values)
                            {
                                player.Role.Charge.Remove(item.Balance);
                                player.Role.Charge.Remove(item.DeadLine);
                            }
                            await DebugComponentSystem.SendZone(SingleComponent<DebugComponent>.Instance, "activity_oper", new DData("type", 2));
                        }
                    }
                    break;
                case 3:
                    {
                        var add = args.QueryInt("num");
                        foreach (var config in ThemesConfigCategory.Instance.Values)
                        {
                            // Adds "num" to the progress of every theme the role holds whose
                            // config has ThemeId 13.
                            if (config.ThemeId == 13)
                            {
                                var theme = player.Role.GetTheme(config.Id);
                                if (theme != null)
                                {
                                    var module = ThemeComponentSystem.GetModule<ThemeRushModule>(SingleComponent<ThemeComponent>.Instance, "ThemeRush");
                                    ThemeRushModuleSystem.AddProgress(module, theme, add);
                                }
                            }
                        }
                    }
                    break;
                case 4:
                    {
                        var id = args.QueryInt("id");
                        if (id > 0)
                        {
                            var theme = player.Role.GetTheme(id);
                            if (theme != null && theme.GetConfig().ThemeId == 144)
                            {
                                // A ThemeId 144 theme has its rank dropped seven times, once per
                                // day. Each day is keyed by the step time derived from the theme's
                                // StartTime, and nothing is dropped when no rank handler exists.
                                for (var day = 0; day < 7; day++)
                                {
                                    var time = theme.GetConfig().GetStepTime(theme.StartTime, day);
                                    var rh = ThemeComponentSystem.GetRankHandler(SingleComponent<ThemeComponent>.Instance, id);
                                    if (rh != null)
                                    {
                                        Api.Rank.Drop(rh.RankType, id, time);
                                    }
                                }
                            }
                            else
                            {
                                // Reached both for a theme the role lacks and for a theme of any
                                // other ThemeId.
                                ThemeComponentSystem.DropRank(SingleComponent<ThemeComponent>.Instance, id);
                            }
                        }
                        else
                        {
                            ThemeComponentSystem.DropRank(SingleComponent<ThemeComponent>.Instance);
                        }
                        // Rank type 27 is dropped on every type 4 call, whatever id was given.
                        Api.Rank.Drop(27, 0L);//神域战力
                    }
                    break;
                case 5:
                    // Forwarded to area service 2, where ProcessArea case 5 resets one theme's
                    // rank or all of them.
                    return await DebugComponentSystem.SendArea(SingleComponent<DebugComponent>.Instance, 2, "activity_oper", args);
                case 6:
                    // For each open ThemeId 205 theme, fetches the top "num" roles (default 1000)
                    // of rank 1001 and sends each one to area 2, where ProcessArea case 6 handles
                    // it. The sends are awaited one by one; for example, two open themes and 1000
                    // records make 6000 calls.
                    var configs = ThemesConfigCategory.Instance.GetThemeList(205);
                    if (configs != null)
                    {
                        var count = args.QueryInt("num", 1000);
                        foreach (var config in configs)
                        {
                            ThemesConfig config1 = config;
                            var handler = ThemeComponentSystem.GetHandler(SingleComponent<ThemeComponent>.Instance, config.Id);
                            if (handler.IsOpening())
                            {
                                var records = await Api.Rank.QueryTopRecordsAsync(1001, count, 0L);
                                if (records != null)
                                {
                                    foreach (var record in records)
                                    {
                                        var i = 3;
                                        var data = new DData("type", 6, "id", config1.Id, "role", record.Guid.UID());
                                        // The post-decrement runs the body with i at 3, 2 and 1,
                                        // so each record is sent three times.
                                        while (i-- > 0)
                                        {//方便多次上报排行数据（后续如果改了，增加接口的唯一标识，即可区分重复上传）
                                            await DebugComponentSystem.SendArea(SingleComponent<DebugComponent>.Instance, 2, "activity_oper", data);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case 7:
                    // Same as type 6, but for ThemeId 216 themes, and each record goes to the
                    // zone, where ProcessZone case 7 handles it.
                    var list7 = ThemesConfigCategory.Instance.GetThemeList(216);
                    if (list7 != null)
                    {
                        var count = args.QueryInt("num", 1000);
                        foreach (var config in list7)
                        {
                            ThemesConfig config1 = config;
                            var handler = ThemeComponentSystem.GetHandler(SingleComponent<ThemeComponent>.Instance, config.Id);
                            if (handler.IsOpening())
                            {
                                var records = await Api.Rank.QueryTopRecordsAsync(1001, count, 0L);
                                if (records != null)
                                {
                                    foreach (var record in records)
                                    {
                                        var i = 3;
                                        var data = new DData("type", 7, "id", config1.Id, "role", record.Guid.UID());
                                        while (i-- > 0)
                                        {//方便多次上报排行数据（后续如果改了，增加接口的唯一标识，即可区分重复上传）
                                            await DebugComponentSystem.SendZone(SingleComponent<DebugComponent>.Instance, "activity_oper", data);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            return ResponseUtil.Success;
        }
        /// <summary>
        /// Zone side: type 7 runs the zone lucky-code exchange, and type 8 performs the zone part
        /// of the daily tactical trial reset started by ResetTacticalTrial.
        /// </summary>
        public override async ETTask<DData> ProcessZone(DData args)
        {
            switch (args.QueryInt("type"))
            {
                case 7:
                    return await SingleComponent<ZoneThemeComponent>.Instance.CMD_G2CS_ZONE_LUCKY_CODE_EXCHANGE(args);
                case 8:
                    var id = args.QueryInt("id");
                    var handler = ZoneThemeComponentSystem.GetHandler<ZTheme_TacticalTrial>(SingleComponent<ZoneThemeComponent>.Instance, id);
                    // No zone handler for this id means the trial is not running on the zone,
                    // reported as Activity_Over.
                    if (handler == null)
                        return ResponseUtil.CommonError("Activity_Over");
                    var res = await handler.DebugResetAsync(args);
                    if (ErrType.IsSuccess(res))
                    {
                        // Only a successful reset is posted to the dists, and it carries just id
                        // and version; ProcessDist broadcasts it.
                        DebugComponentSystem.PostZoneDists(SingleComponent<DebugComponent>.Instance, "activity_oper", new DData("type", 8, "id", id, "version", args.QueryLong("version")));
                    }
                    return res;
            }
            return ResponseUtil.Success;
        }
        /// <summary>
        /// Resets one hero's tutorial progress. The hero comes from the activity config and must
        /// match the request's "hero", so a request built for another hero is rejected as
        /// Data_Expired.
        /// </summary>
        async ETTask<DData> ResetTacticalTrialTutorial(Player player, DData args)
        {
            var id = args.QueryInt("id");
            var version = args.QueryLong("version");
            var role = player.Role;
            var trial = role.GetTheme<TacticalTrial>(id);
            var activity = TacticalTrialConfig.GetActivity(id);
            if (trial == null || trial.StartTime != version || !trial.IsOpening() || activity == null)
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            var hero = activity.Hero;
            if (args.QueryInt("hero") != hero)
            {
                return ResponseUtil.CommonError("Data_Expired");
            }
            var data = player.Other.QueryData("tacticalTrialTutorial");
            var battleFill = player.GetBattleFills(BattleType.TacticalTrialTutorial);
            // A stored preview or battle counts as this tutorial's if it has the same id or
            // belongs to any activity or stage with the same hero, because the progress being
            // cleared is kept per hero.
            var isPreview = data != null && (data.QueryInt("id") == id || TacticalTrialConfig.GetActivity(data.QueryInt("id"))?.Hero == hero);
            var isBattling = battleFill != null && (battleFill.QueryInt("id") == id || TacticalTrialConfig.GetActivity(battleFill.QueryInt("id"))?.Hero == hero || TacticalTrialStageConfigCategory.Instance.Get(battleFill.QueryInt("stage"))?.Hero == hero);
            // A preview that is still verifying blocks the reset entirely, and nothing has been
            // changed at that point.
            if (isPreview && data.QueryBoolean("verifying"))
                return ResponseUtil.CommonError("CantOperInBattle");
            if (isPreview)
                player.Other.Remove("tacticalTrialTutorial");
            // The battle is also removed when only a preview existed, so neither preview nor
            // battle state for this hero remains.
            if (isBattling || (isPreview && battleFill == null))
                player.RemoveBattle(BattleType.TacticalTrialTutorial);
            var info = role.TacticalTrialInfo;
            info.SetCompletedStages(hero, System.Array.Empty<int>());
            info.SetRewardedStages(hero, System.Array.Empty<int>());
            info.SetTotalBonusReceived(hero, false);
            // The flush must finish before the Redis read below, or the read-back could see the
            // old values.
            await AsyncEvent.RoleObjectFlush.Publish(info, info.ExportToSync());
            var dds = await Redis.USER.LoadDDatasAsync(new[] { RedisConst.GenerateKey(role.DomainKey, info.DataKey) });
            var entry0 = dds[0];
            var key = hero.ToString();
            // Fails if the stored object is missing, if p1 or p2 holds a non-empty array under the
            // hero key, or if p3 is true for it. The in-memory reset stays as it is, and the
            // operator reruns the reset.
            if (entry0 == null || entry0.QueryData("p1")?.QueryIntArray(key, false)?.Length > 0 || entry0.QueryData("p2")?.QueryIntArray(key, false)?.Length > 0 || entry0.QueryData("p3")?.QueryBoolean(key, false) == true)
                return ResponseUtil.CommonError("教学重置保存回读失败，请重新执行重置");
            // The awaits above let the player's role or the trial change, so the request is
            // checked again before success is reported.
            if (player.Role != role || role.GetTheme<TacticalTrial>(id) != trial || trial.StartTime != version || !trial.IsOpening())
            {
                return ResponseUtil.CommonError("Data_Expired");
            }
            return new DData("id", id, "version", version, "hero", hero);

        }
        /// <summary>
        /// Daily reset: the zone-wide reset is requested first, and a failure there returns before
        /// any of the role's counters change.
        /// </summary>
        async ETTask<DData> ResetTacticalTrial(Player player, DData args)
        {
            var id = args.QueryInt("id");
            var version = args.QueryLong("version");
            var trial = player.Role.GetTheme<TacticalTrial>(id);
            if (trial == null || trial.StartTime != version || !trial.IsOpening() || TacticalTrialConfig.GetActivity(id) == null)
            {
                return ResponseUtil.CommonError("Activity_Over");
            }

            // Routed to ProcessZone case 8, which resets the zone state and posts the result to
            // dists.
            var res = await Api.Zone.SendZone(version, 101, new DData("cmd", "activity_oper", "args", new DData("type", 8, "id", id, "version", version, "guid", player.Guid)));
            if (!ErrType.IsSuccess(res))
            {
                return res;
            }

            if (player.Role.GetTheme<TacticalTrial>(id) != trial || trial.StartTime != version || !trial.IsOpening())
            {
                return ResponseUtil.CommonError("Data_Expired");
            }

            // The role's counters become 5 free, 0 paid, 0 bought, with the refresh time set to
            // today's start.
            trial.FreeTimes = 5;
            trial.PaidTimes = 0;
            trial.BuyTimes = 0;
            trial.DailyRefreshTime = DateMgr.Game.GetDayStartTime();
            await AsyncEvent.RoleContainerFlush.Publish(player.Role.Themes, player.Role.Themes.ExportToSync());

            var dds = await Redis.USER.LoadDDatasAsync(new[] { RedisConst.GenerateKey(player.Role.DomainKey, player.Role.Themes.DataKey) });
            // The saved trial is found under trial.Index in the stored themes container. Its p3,
            // p4, p5 and p2 must equal the values just set, or the reply asks for a rerun, because
            // the zone part has already been reset.
            var entry = dds[0]?.QueryData(trial.Index);
            if (entry == null || entry.QueryInt("p3") != trial.FreeTimes || entry.QueryInt("p4") != 0 || entry.QueryInt("p5") != 0 || entry.QueryLong("p2") != trial.DailyRefreshTime)
                return ResponseUtil.CommonError("公共争锋已重置，但个人次数保存回读失败，请重新执行重置");
            return new DData("id", id, "version", version);
        }
        public override ETTask<DData> ProcessDist(DData args)
        {
            // Only type 8 is handled here; it is broadcast as "tactical_trial_reset" with the
            // posted id and version.
            if (args.QueryInt("type") != 8)
                return base.ProcessDist(args);
            DebugComponentSystem.Broadcast(SingleComponent<DebugComponent>.Instance, "tactical_trial_reset", args);
            return ResponseUtil.SuccessTask();
        }
        public override async ETTask<DData> ProcessArea(PlayServiceConfig service, DData args)
        {
            switch (args.QueryInt("type"))
            {
                case 5:
                    {
                        // If no area proxy exists for this service, case 5 does nothing and
                        // returns Success.
                        var handler = SingleComponent<AreaPlayServiceComponent>.Instance.GetProxy<AreaThemeServiceProxy>(service.Id);
                        if (handler != null)
                        {
                            var id = args.QueryInt("id");
                            // An id of zero or less resets every theme in the area service, and a
                            // positive id resets only that one.
                            if (id <= 0)
                            {
                                await handler.ResetAsync();
                            }
                            else
                            {
                                await handler.ResetAsync(id);
                            }
                        }
                    }
                    break;
                case 6:
                    {
                        var handler = SingleComponent<AreaPlayServiceComponent>.Instance.GetProxy<AreaThemeServiceProxy>(service.Id);
                        return await handler.CMD_G2AS_AREA_LUCKY_CODE_EXCHANGE(args);
                    }
            }
            return ResponseUtil.Success;
        }
    }
}

/*
 * Request handlers for the dice-map mode, each answering one message id by checking the player's
 * DiceMapInfo, charging costs, granting bonuses and returning a DData reply or a CommonError key.
 * A match run goes in order: GET_MATCH caches zone candidates in MatchTempData, SELECT_MATCH
 * builds the match map, MATCH_ROLL moves across it, MATCH_FREEDOM lifts an arrest, and
 * MATCH_RETURN or MATCH_RETURN_BROKEN_GUARDEN pays out and leaves. The shared InMatchMap,
 * MatchReturn, Arrested, MatchType and MatchBrokenScore fields decide which of these accepts a
 * call. Other handlers cover the score shop, achievements, dice buying, auto-move, figure lookups
 * and occupation repair.
 */
using ETModel;
using MongoDB.Bson.Serialization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// Buys one entry from the score shop's offer list for 100 of item 1141. A successful purchase
    /// nulls the whole list, so a second purchase from the same offer gets Data_Error.
    /// </summary>
    public class CMD_DICEMAP_BUY_SCORE_SHOP : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8406;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            int shopId = args.QueryInt("id");

            List<int> list = player.DiceMapInfo.ScoreShopList;
            if (list == null)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            // Only ids still in the offered list can be bought; any other id is reported as
            // expired.
            if (!list.Contains(shopId))
            {
                return ResponseUtil.CommonError("DiceMap_Shop_Expired");
            }

            // The check runs before CostItem, so a failed check leaves the player's items
            // untouched.
            if (!player.Role.CheckCost(1141, 100))
            {
                return ResponseUtil.CommonError("DiceMap_Score_NotEnough");
            }

            player.Role.CostItem(1141, 100, "骰子积分商店");

            DiceMapScoreShopConfig config = DiceMapScoreShopConfigCategory.Instance.Get(shopId);
            player.Role.GiveBonus(config.GetBonusInfos(), "骰子积分商店");
            player.DiceMapInfo.ScoreShopList = null;

            player.AddRecord(RecordId.DICEMAP_SCORE_SHOP, 1);

            return ResponseUtil.Success;
        }
    }

    /// <summary>
    /// Claims achievement rewards for every group in one call, but at most one level per group. A
    /// group at level 2 of 5 whose record reaches level 3's Args gets only level 3's bonus, and
    /// level 4 needs another request. The reply is Success whether or not anything was claimed.
    /// </summary>
    public class CMD_DICEMAP_GET_ACHIEVE_REWARD : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8407;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            List<int> groups = DiceMapAchieveConfigCategory.Instance.GetGroups();

            foreach (int groupId in groups)
            {
                int curLevel = player.DiceMapInfo.GetAchieveRecord(groupId);
                int maxLevel = DiceMapAchieveConfigCategory.Instance.GetMaxLevel(groupId);

                // Groups already at their max level are skipped. GetConfig may still return null
                // for the next level, and that group is skipped too.
                if (curLevel < maxLevel)
                {
                    DiceMapAchieveConfig config = DiceMapAchieveConfigCategory.Instance.GetConfig(groupId, curLevel + 1);
                    if (config != null)
                    {
                        // Progress is the player's record for the config's Type, compared with the
                        // Args threshold; a record of 30 against Args 25 claims the level.
                        int progress = player.GetRecord(config.Type);

                        if (progress >= config.Args)
                        {
                            // The new level is stored before the bonus is given, so a repeated
                            // claim finds curLevel already advanced.
                            player.DiceMapInfo.SetAchieveRecord(groupId, config.Level);
                            player.Role.GiveBonus(config.GetBonusInfos(), "骰子成就");
                        }
                    }
                }
            }

            return ResponseUtil.Success;
        }
    }

    /// <summary>
    /// Runs BalanceDice only once the dice map is unlocked; a locked player still gets Success with
    /// no change.
    /// </summary>
    public class CMD_DICEMAP_BALANCE_DICE : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8408;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            if (player.IsUnlock(UnlockID.Level_DiceMap))
            {
                player.DiceMapInfo.BalanceDice();
            }
            return ResponseUtil.Success;
        }
    }

    /// <summary>
    /// Buys buyTimes dice at 20 diamonds each, limited by the level config's BuyCount minus the
    /// dice already bought.
    /// </summary>
    public class CMD_DICEMAP_BUY_DICE : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8409;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            int buyTimes = args.QueryInt("p1");

            // Rejects zero and negative counts, which would otherwise give a zero or negative
            // cost.
            if (buyTimes <= 0)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            DiceMapLevelConfig config = DiceMapLevelConfigCategory.Instance.Get(player.DiceMapInfo.Level);

            // The remaining allowance is BuyCount - DiceBuyTimes. With BuyCount 10 and 7 already
            // bought, 3 passes and costs 60 diamonds, while 4 fails. The cost is computed only for
            // a count within this allowance.
            if (buyTimes > config.BuyCount - player.DiceMapInfo.DiceBuyTimes)
            {
                return ResponseUtil.CommonError("DiceMap_Buy_Times_NotEnough");
            }

            int cost = buyTimes * 20;
            if (!player.Role.CheckCost(ItemId.Diamond, cost))
            {
                return ResponseUtil.CommonError("NotEnough_Diamond");
            }
            player.Role.Cost(ItemId.Diamond, cost, "骰子玩法消耗");

            player.Role.GiveBonus(ID.MetarialItem.DICE_MAP_DICE, buyTimes, "骰子玩法");

            // The counter grows only after the cost and the dice are applied, and it is what the
            // allowance check above subtracts.
            player.DiceMapInfo.DiceBuyTimes += buyTimes;

            return ResponseUtil.Success;
        }
    }

    /// <summary>
    /// Flips AutoMove on each call when the auto unlock is met; without it the call changes nothing
    /// but still returns Success.
    /// </summary>
    public class CMD_DICEMAP_SET_AUTO : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8410;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            if (player.IsUnlock(UnlockID.DiceMap_Auto))
            {
                player.DiceMapInfo.AutoMove = !player.DiceMapInfo.AutoMove;
            }

            return ResponseUtil.Success;
        }
    }

    /// <summary>
    /// Asks the default zone for match candidates, sending the player's guid and the previous
    /// MatchTempData. The reply's data field becomes the new MatchTempData, which SELECT_MATCH
    /// checks guids against.
    /// </summary>
    public class CMD_DICEMAP_GET_MATCH : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8411;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            var a = new DData();
            a.Set("player", player.Guid);
            a.Set("data", player.DiceMapInfo.MatchTempData);
            var r = await Api.Zone.SendDefaultZone(ProtDef.DICEMAP_GET_MATCH.ID, a);
            if (ErrType.IsSuccess(r))
            {
                player.DiceMapInfo.MatchTempData = r.QueryData("data");
            }
            // The zone reply is passed back as it is, so a zone error reaches the client and
            // leaves the cached candidates unchanged.
            return r;
        }
    }

    /// <summary>
    /// Enters a match map of the given type and uses up one match attempt. Rival and shooting types
    /// load the chosen player's map from the zone; other types use a generated map whose level p1
    /// is 100.
    /// </summary>
    public class CMD_DICEMAP_SELECT_MATCH : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8412;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            string guid = args.QueryString("guid");
            int type = args.QueryInt("type");

            // Each type has its own attempt counter. With none left, the request fails before any
            // state changes.
            int matchTimes = player.DiceMapInfo.GetMatchTimes(type);
            if (matchTimes < 1)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            DData nextData;
            if (type == DiceMapType.MatchRival || type == DiceMapType.Shooting)
            {
                // The guid must be one of the candidates cached by GET_MATCH, which limits
                // selection to players the zone offered.
                if (player.DiceMapInfo.MatchTempData == null)
                {
                    return ResponseUtil.CommonError("Data_Error");
                }

                if (!player.DiceMapInfo.MatchTempData.ContainsKey(guid))
                {
                    return ResponseUtil.CommonError("Data_Error");
                }

                var r = await Api.Zone.SendDefaultZone(ProtDef.DICEMAP_GET_ZONE_MATCH.ID, new DData("guid", guid));
                if (!ErrType.IsSuccess(r))
                {
                    return r;
                }

                // Only rival and shooting selections count toward the match-rival record.
                player.AddRecord(RecordId.DICEMAP_MATCH_RIVAL, 1);

                nextData = r;
            }
            else
            {
                // This map sets only p1, so the p4 lookup below falls back to an empty DData.
                nextData = new DData();
                nextData.Add("p1", 100);
            }

            // The previous match map level is read before MatchMapData is overwritten below,
            // because ResetMatchMapData needs both the old and the new level. It is 0 when no
            // earlier map exists.
            int curMapLevel = player.DiceMapInfo.MatchMapData?.QueryInt("p1") ?? 0;
            DData globalMapBonus = nextData?.QueryData("p4") ?? new DData();

            List<int> brokenData = nextData?.QueryIntList("p5");

            // Resets all per-run state: fresh bonus accumulators, not arrested, not returning,
            // 2000 broken score and cleared buff counts.
            player.DiceMapInfo.MatchGuid = guid;
            player.DiceMapInfo.MatchMapData = nextData;
            player.DiceMapInfo.MatchMapBonus = new DData();
            player.DiceMapInfo.MatchCostMapBonus = new DData();
            player.DiceMapInfo.InMatchMap = true;
            player.DiceMapInfo.Arrested = false;
            player.DiceMapInfo.MatchReturn = false;
            player.DiceMapInfo.MatchType = type;
            player.DiceMapInfo.MatchBrokenScore = 2000;
            player.DiceMapInfo.ClearMatchBuffTimes();

            //成就记录金杯完璧
            player.DiceMapInfo.Flawless = true;

            int nextMapLevel = nextData.QueryInt("p1");

            // The attempt is consumed only after every check and the zone fetch have succeeded.
            player.DiceMapInfo.SubMatchTimes(type, 1);
            player.DiceMapNodeContainer.ResetMatchMapData(curMapLevel, nextMapLevel, brokenData, type, globalMapBonus);

            // p5 is replaced with an empty DData after its broken list has been passed to
            // ResetMatchMapData.
            player.DiceMapInfo.MatchMapData.SetData("p5", new DData());

            return ResponseUtil.Success;
        }
    }

    /// <summary>
    /// Rolls the dice inside a match map. The reply carries f (start), t (destination), r (points
    /// rolled), p1, s (events on passed nodes keyed by position), e (destination events) and p2
    /// (triggered mystery ids).
    /// </summary>
    public class CMD_DICEMAP_MATCH_ROLL : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8413;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            // Rolling is refused once the run is marked for return or while the player is
            // arrested; MATCH_FREEDOM clears Arrested.
            if (!player.DiceMapInfo.InMatchMap || player.DiceMapInfo.MatchReturn)
            {
                return ResponseUtil.CommonError("DiceMap_Node_Error");
            }

            if (player.DiceMapInfo.Arrested)
            {
                return ResponseUtil.CommonError("DiceMap_Node_Error");
            }

            bool ad = args.QueryBoolean("a");

            DData result = new DData();
            int curMapLevel = player.DiceMapInfo.MatchMapData.QueryInt("p1");
            int posIndex = player.DiceMapInfo.MatchPosIndex;

            DiceMapLevelConfig levelConfig = DiceMapLevelConfigCategory.Instance.Get(curMapLevel);

            DiceMapLvInfo mapInfo = DiceMapHelper.Instance.GetMapInfo(levelConfig.Map);

            DiceMapNodeInfo nodeInfo = mapInfo.GetNode(posIndex);

            // The current node on layer 0 must be done, unless its RandomEvent is one of the
            // listed values that allow moving on without finishing it.
            var entry = player.DiceMapNodeContainer.GetNode(0, posIndex);
            if (!entry.IsDone && entry.RandomEvent != 16 && entry.RandomEvent != 17
                && entry.RandomEvent != 20 && entry.RandomEvent != 21 && entry.RandomEvent != 22 && entry.RandomEvent != 23)
            {
                return ResponseUtil.CommonError("DiceMap_Node_Error");
            }

            var mysteryType = DiceMapMysteryType.None;

            // MoreRoll is tried before ToEvent, so at most one of the two applies to this roll.
            if (player.DiceMapInfo.TryMysteryType(DiceMapMysteryType.MoreRoll, true))
            {
                mysteryType = DiceMapMysteryType.MoreRoll;
            }
            else if (player.DiceMapInfo.TryMysteryType(DiceMapMysteryType.ToEvent, true))
            {
                mysteryType = DiceMapMysteryType.ToEvent;
            }

            var ran = DiceMapHelper.Instance.GetRandomGrid(player.Role, mapInfo, posIndex, 0, mysteryType, DiceMapLogicType.MATCH);

            int nodeIndex = ran.Item1;
            int point = ran.Item2;
            int num = ran.Item3;
            bool cannotEvent = ran.Item4;

            result.SetInt("f", posIndex);
            result.SetInt("t", nodeIndex);
            result.SetInt("r", point);
            result.SetInt("p1", num);

            List<int> triggerMystery = new List<int>();
            // MoreRoll is always reported. ToEvent is reported only when the roll could not land
            // on an event (cannotEvent); otherwise it becomes a buff count instead.
            if (mysteryType == DiceMapMysteryType.MoreRoll)
            {
                triggerMystery.Add((int)mysteryType);
            }
            else if (mysteryType == DiceMapMysteryType.ToEvent)
            {
                if (cannotEvent)
                {
                    triggerMystery.Add((int)mysteryType);
                }
                else
                {
                    player.DiceMapInfo.AddBuffTimes((int)mysteryType, 1);
                }
            }
            player.DiceMapInfo.MatchPosIndex = nodeIndex;

            DiceMapRandomEventConfig stateConfig = DiceMapRandomEventConfigCategory.Instance.Get(704);

            // A node flagged 702 by an earlier Again roll has the flag cleared and skips the
            // NoCost chance for this roll.
            if (entry.MysteryType == 702)
            {
                entry.MysteryType = 0;
            }
            else
            {
                if (player.DiceMapInfo.TryMysteryType(DiceMapMysteryType.NoCost, true))
                {
                    // NoCost needs the parity of the points to equal SubArgs[0] and a 0-99 random
                    // value at or above SubArgs[1]. With SubArgs[1] = 70, a matching roll triggers
                    // it 30% of the time.
                    if (point % 2 == stateConfig.SubArgs[0])
                    {
                        if (RandomX.I.Next(0, 100) >= stateConfig.SubArgs[1])
                        {
                            result.SetBoolean("n", true);
                            triggerMystery.Add(704);
                        }
                    }
                }
            }

            DData stop = null;
            bool forceStop = false;
            // Visits each node passed on the way, not the destination, and wraps past MaxIndex
            // back to 1. From 18 with MaxIndex 20 and a roll of 5, it checks 19, 20, 1 and 2.
            for (int i = 1; i < point; i++)
            {
                int nextPos = 0;
                if (i + posIndex > mapInfo.MaxIndex)
                {
                    nextPos = i + posIndex - mapInfo.MaxIndex;
                }
                else
                {
                    nextPos = i + posIndex;
                }

                DData temp = player.DiceMapInfo.TriggerStopEvent(player.Role, nextPos);
                if (temp != null && temp.Count != 0)
                {
                    if (stop == null)
                    {
                        stop = new DData();
                    }
                    stop.SetData(nextPos.ToString(), temp);

                    // A p16 key in a stop result ends the walk at that node, skips the destination
                    // events and later marks the run for return.
                    if (temp.ContainsKey("p16"))
                    {
                        forceStop = true;
                        break;
                    }
                }
            }

            if (stop != null)
            {
                result.SetData("s", stop);
            }

            DData eves = null;
            if (!forceStop)
            {
                // Destination events fire only when no passed node forced a stop. A null result
                // aborts with DiceMap_No_Event.
                eves = player.DiceMapInfo.TriggerMatchEvent(player.Role, ref triggerMystery);
                if (eves == null)
                {
                    return ResponseUtil.CommonError("DiceMap_No_Event");
                }

                if (eves.ContainsKey("p16"))
                {
                    forceStop = true;
                }
            }

            if (!forceStop)
            {
                stateConfig = DiceMapRandomEventConfigCategory.Instance.Get(702);
                // Again can flag the destination node with 702 only on a normal finish, on a start
                // node whose type is not 13, and when the points rolled equal SubArgs[0].
                if (nodeInfo.Type != 13 && player.DiceMapInfo.TryMysteryType(DiceMapMysteryType.Again, true))
                {
                    if (stateConfig.SubArgs[0] == point)
                    {
                        var ensEntry = player.DiceMapNodeContainer.GetNode(0, nodeIndex);
                        ensEntry.MysteryType = 702;
                        triggerMystery.Add(702);
                    }
                }
            }
            else
            {
                // A forced stop sets MatchReturn, which blocks further rolls until the player
                // returns.
                player.DiceMapInfo.MatchReturn = true;
            }

            // e is null when a forced stop skipped the destination events.
            result.SetData("e", eves);
            result.Set("p2", triggerMystery);

            DA.LogDiceMapRoll(player.Role, ad, levelConfig.Map, point, posIndex);

            return result;
        }
    }

    /// <summary>
    /// Pays out GuardenBonus, whose keys are item ids as strings and whose values are counts, then
    /// clears it and ArrestedList. A second call finds null and returns Data_Error.
    /// </summary>
    public class CMD_DICEMAP_GET_GUARDEN_REWARD : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8415;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            DData cost = player.DiceMapInfo.GuardenBonus;
            if (cost == null)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            List<BonusInfo> bonus = new List<BonusInfo>();
            foreach (var item in cost)
            {
                bonus.Add(BonusInfo.Build(int.Parse(item.Key), (int)item.Value));
            }

            player.Role.GiveBonus(bonus, "骰子玩法");
            player.DiceMapInfo.GuardenBonus = null;
            player.DiceMapInfo.ArrestedList = null;

            return ResponseUtil.Success;
        }
    }

    /// <summary>
    /// Leaves a non-destroying match map, giving the items collected in MatchMapBonus and reporting
    /// the run to the zone for the map's owner.
    /// </summary>
    public class CMD_DICEMAP_MATCH_RETURN : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8416;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            if (!player.DiceMapInfo.InMatchMap)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            if (player.DiceMapInfo.MatchType == DiceMapType.Destroying)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            List<BonusInfo> bonus = new List<BonusInfo>();
            foreach (var item in player.DiceMapInfo.MatchMapBonus)
            {
                bonus.Add(BonusInfo.Build(int.Parse(item.Key), (int)item.Value));
            }

            if (bonus.Count > 0)
            {
                player.Role.GiveBonus(bonus, "骰子玩法");
            }

            DData globalMapBonus = player.DiceMapInfo.MatchMapData?.QueryData("p4");

            List<int> brokenData = player.DiceMapInfo.MatchMapData.QueryIntList("p5");

            // Only maps taken from another player, whose MatchGuid was set by SELECT_MATCH, are
            // reported. The post is not awaited, so its outcome does not affect this reply, and p4
            // carries whether the run was not flawless.
            if (!string.IsNullOrEmpty(player.DiceMapInfo.MatchGuid))
            {
                var ea = new DData();
                ea.Set("player", player.DiceMapInfo.MatchGuid);
                ea.Set("guid", player.Guid);
                ea.Set("p1", globalMapBonus);
                ea.Set("p2", player.DiceMapInfo.MatchCostMapBonus);
                ea.Set("p3", brokenData);
                ea.Set("p4", !player.DiceMapInfo.Flawless);
                _ = Api.Zone.PostDefaultZone(ProtDef.DICEMAP_POST_ZONE_MATCH.ID, ea);
            }

            // Clearing these fields and InMatchMap ends the run. MatchMapData is left in place,
            // and the next SELECT_MATCH reads it as the previous level.
            player.DiceMapInfo.MatchTempData = null;
            player.DiceMapInfo.MatchMapBonus = null;
            player.DiceMapInfo.MatchCostMapBonus = null;

            player.DiceMapInfo.InMatchMap = false;

            // 成就记录金杯完璧
            if (player.DiceMapInfo.Flawless && player.DiceMapInfo.MatchReturn)
            {
                // Here the flawless record counts only runs that also ended with MatchReturn set.
                player.AddRecord(RecordId.DICEMAP_MATCH_BROKEN, 1);
            }

            return ResponseUtil.Success;
        }
    }

    /// <summary>
    /// Leaves a destroying match map and pays the remaining MatchBrokenScore as diamonds. The score
    /// starts at 2000 and drops by 200 per MATCH_FREEDOM, so ten releases bring it to 0, which pays
    /// nothing.
    /// </summary>
    public class CMD_DICEMAP_MATCH_RETURN_BROKEN_GUARDEN : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8419;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            if (player.DiceMapInfo.MatchType != DiceMapType.Destroying)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            if (!player.DiceMapInfo.InMatchMap)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            if (player.DiceMapInfo.MatchBrokenScore > 0)
            {
                player.Role.GiveBonus(ItemId.Diamond, player.DiceMapInfo.MatchBrokenScore, "骰子玩法");
            }

            player.DiceMapInfo.MatchTempData = null;
            player.DiceMapInfo.MatchMapBonus = null;
            player.DiceMapInfo.MatchCostMapBonus = null;

            player.DiceMapInfo.InMatchMap = false;

            // 成就记录金杯完璧
            if (player.DiceMapInfo.Flawless)
            {
                // Unlike the normal return, this flawless record does not require MatchReturn.
                player.AddRecord(RecordId.DICEMAP_MATCH_BROKEN, 1);
            }

            return ResponseUtil.Success;
        }
    }

    /// <summary>
    /// Releases the player from an arrest node (RandomEvent 19 or 93) on layer 0. Rival and
    /// shooting runs pay 100 diamonds; other runs lose 200 broken score.
    /// </summary>
    public class CMD_DICEMAP_MATCH_FREEDOM : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8417;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            var entry = player.DiceMapNodeContainer.GetNode(0, player.DiceMapInfo.GetPosIndex());
            if (entry.RandomEvent != 19 && entry.RandomEvent != 93)
            {
                return ResponseUtil.CommonError("DiceMap_Node_Error");
            }

            if (player.DiceMapInfo.MatchType == DiceMapType.MatchRival || player.DiceMapInfo.MatchType == DiceMapType.Shooting)
            {
                if (!player.Role.CheckCost(ItemId.Diamond, 100))
                {
                    return ResponseUtil.CommonError("NotEnough_Diamond");
                }

                player.Role.Cost(ItemId.Diamond, 100, "骰子玩法消耗");
                entry.SetDone();
            }
            else
            {
                player.DiceMapInfo.MatchBrokenScore -= 200;
                // From 2000, nine releases leave 200, which still allows rolling; the tenth leaves
                // 0 and sets MatchReturn.
                if (player.DiceMapInfo.MatchBrokenScore < 200)
                {
                    player.DiceMapInfo.MatchReturn = true;
                }
                entry.SetDone();
            }

            // Clearing Arrested lets MATCH_ROLL accept rolls again.
            player.DiceMapInfo.Arrested = false;
            return ResponseUtil.Success;
        }
    }

    /// <summary>
    /// Resolves player figures for ArrestedList (p1 true) or EnemyList (p1 false) into a DData
    /// keyed by each resolved key. A null or empty list returns Success with no figures.
    /// </summary>
    public class CMD_DICEMAP_ARRESTED_FIGURE : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8418;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            bool isArrested = args.QueryBoolean("p1");

            if (isArrested)
            {
                if (player.DiceMapInfo.ArrestedList == null || player.DiceMapInfo.ArrestedList.Count == 0)
                {
                    return ResponseUtil.Success;
                }
            }
            else
            {
                if (player.DiceMapInfo.EnemyList == null || player.DiceMapInfo.EnemyList.Count == 0)
                {
                    return ResponseUtil.Success;
                }
            }

            DData figures = new DData();
            await Api.Figure.ResolveAsync
                (isArrested ? player.DiceMapInfo.ArrestedList : player.DiceMapInfo.EnemyList,
                (DData a, string key, DData figure) =>
                {
                    a.Set(key, FriendExtension.BuildFriendFigure(figure));
                },
                figures
                );

            // The enemy list is emptied after it has been shown, so each enemy is returned once.
            // The arrested list is left for GUARDEN_REWARD to clear.
            if (!isArrested)
            {
                player.DiceMapInfo.EnemyList.Clear();
                // Writes the emptied list back to the same member after the in-place Clear.
                player.DiceMapInfo.EnemyList = player.DiceMapInfo.EnemyList;
            }

            return figures;
        }
    }

    /// <summary>
    /// Resolves the figures of occupying players, using the match map's p4 entries while in a match
    /// and EventOccupationData otherwise. Each entry's value is a DData whose guid is resolved.
    /// </summary>
    public class CMD_DICEMAP_OCCUPATION_FIGURE : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8420;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            DData data;
            if (player.DiceMapInfo.InMatchMap)
            {
                data = player.DiceMapInfo.MatchMapData?.QueryData("p4");
            }
            else
            {
                data = player.DiceMapInfo.EventOccupationData;
            }

            if (data == null || data.Count == 0)
            {
                return ResponseUtil.Success;
            }

            List<string> remotePlayers = new List<string>();
            foreach (var item in data)
            {
                remotePlayers.Add(((DData)item.Value)?.QueryString("guid"));
            }

            DData figures = new DData();
            await Api.Figure.ResolveAsync
                (remotePlayers,
                (DData a, string key, DData figure) =>
                {
                    a.Set(key, FriendExtension.BuildFriendFigure(figure));
                },
                figures
                );

            return figures;
        }
    }

    /// <summary>
    /// Removes one occupation entry by index for 10 diamonds, and only when its type is 1.
    /// </summary>
    public class CMD_DICEMAP_REPAIR_BROKEN : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8421;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            int index = args.QueryInt("index");
            // A null store is treated as empty, so the lookup falls into the Data_Error branch.
            var occupation = player.DiceMapInfo.EventOccupationData ?? new DData();

            var inBroken = occupation.QueryData(index.ToString());
            if (inBroken == null || inBroken.Count == 0)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            int type = inBroken.QueryInt("type");
            if (type != 1)
            {
                return ResponseUtil.CommonError("DiceMap_Node_Error");
            }

            if (!player.Role.CheckCost(ItemId.Diamond, 10))
            {
                return ResponseUtil.CommonError("NotEnough_Diamond");
            }
            player.Role.Cost(ItemId.Diamond, 10, "骰子修复消耗");

            player.DiceMapInfo.EventOccupationData.Remove(index.ToString());
            // Writes the changed store back to the same member after the in-place Remove.
            player.DiceMapInfo.EventOccupationData = player.DiceMapInfo.EventOccupationData;

            return ResponseUtil.Success;
        }
    }

    /// <summary>
    /// Outside match maps, fires the normal event on the current node once its State is 2,
    /// returning e and p2 as MATCH_ROLL does.
    /// </summary>
    public class CMD_DICEMAP_FINISH_RUSH_END : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8422;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            if (player.DiceMapInfo.InMatchMap)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            var entry = player.DiceMapNodeContainer.GetNode(player.DiceMapInfo.GetMapLevel(false), player.DiceMapInfo.GetPosIndex());
            if (entry.State != 2)
            {
                return ResponseUtil.CommonError("DiceMap_Node_Error");
            }

            List<int> triggerMystery = new List<int>();
            DData eves = player.DiceMapInfo.TriggerNormalEvent(player.Role, ref triggerMystery, false);
            if (eves == null)
            {
                return ResponseUtil.CommonError("DiceMap_No_Event");
            }

            DData result = new DData();
            result.SetData("e", eves);
            result.Set("p2", triggerMystery);
            return result;
        }
    }

    /// <summary>
    /// Repairs every type-1 occupation entry at 10 diamonds each and charges the total at once.
    /// Three entries cost 30, and with too few diamonds none are repaired. Returns the repaired
    /// indices.
    /// </summary>
    public class CMD_DICEMAP_ALL_REPAIR : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 8423;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            var occupation = player.DiceMapInfo.EventOccupationData ?? new DData();

            var tempCache = new List<int>();
            foreach (var item in occupation)
            {
                var inBroken = (DData)item.Value;
                if (inBroken != null && inBroken.Count != 0)
                {
                    int type = inBroken.QueryInt("type");
                    if (type != 1)
                    {
                        continue;
                    }
                    else
                    {
                        tempCache.Add(int.Parse(item.Key));
                    }
                }
            }

            if (tempCache.Count == 0)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            if (!player.Role.CheckCost(ItemId.Diamond, 10 * tempCache.Count))
            {
                return ResponseUtil.CommonError("NotEnough_Diamond");
            }
            player.Role.Cost(ItemId.Diamond, 10 * tempCache.Count, "骰子修复消耗");

            // Keys are removed after the scan, so the store is not changed while it is being
            // enumerated.
            for (int i = 0; i < tempCache.Count; i++)
            {
                player.DiceMapInfo.EventOccupationData.Remove(tempCache[i].ToString());
            }

            player.DiceMapInfo.EventOccupationData = player.DiceMapInfo.EventOccupationData;

            return new DData("list", tempCache);
        }
    }
}

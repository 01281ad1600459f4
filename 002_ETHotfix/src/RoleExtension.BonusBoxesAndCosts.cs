/*
 * Grants rewards to a role, opens boxes, spends items and currencies, expires time-limited titles
 * and head frames, extends level- or charge-gated themes, settles diamond adventure rolls, and
 * flushes dirty state. SendBonus runs CheckBonus first, mails the bonus when it cannot be granted
 * directly, and otherwise calls GiveBonus. The GiveBonus overloads end either in a switch on
 * ItemType or in AddItemByClassId, which picks the adder from config membership. UseBox dispatches
 * on BoxType to random, obtain or time helpers, and these call GiveBonus once per content entry.
 * Random boxes read and write the per-item draw counters in role.DrawInfo.BoxRandomRecord, and
 * those counters shape the weights of later draws.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;

namespace ETHotfix
{
    public static partial class RoleExtension
    {
        /// <summary>
        /// Picks the adder for one grant by testing, in order, the part-ex template hook, then the
        /// Collection, Throne, Unit, FigureItem, Relic and EngramForge config categories, and then
        /// the ItemType from ItemConfig. The first match wins, so an id found in both the
        /// Collection and Unit configs is granted as a collection. Anything not matched ends in
        /// AddItem.
        /// </summary>
        private static void AddItemByClassId(this Role role, int classId, int amount, string from, int magicType = 0, long seed = 0)
        {
            // A zero or negative amount grants nothing, and the template hook is not consulted.
            if (amount <= 0) return;
            // When the hook returns true it has handled the grant, and no other route runs.
            if (TryGivePartExTemplateReward(role, classId, amount, from, magicType, seed)) return;

            if (CollectionConfigCategory.Instance.Contains(classId))
            {
                AddCollection(role, classId, amount, from, magicType);
                return;
            }

            if (ThroneConfigCategory.Instance.Contains(classId))
            {
                AddThrone(role, classId, amount, from, magicType);
                return;
            }

            if (UnitConfigCategory.Instance.Contains(classId))
            {
                // The long seed is cast to int for units, while the figure, engram and emblem
                // adders receive it as a long.
                AddUnit(role, classId, amount, from, magicType, (int)seed);
                return;
            }

            if (FigureItemConfigCategory.Instance.Contains(classId))
            {
                // Figure items are added without the amount argument.
                AddFigureItem(role, classId, from, magicType, seed);
                return;
            }

            if (RelicConfigCategory.Instance.Contains(classId))
            {
                AddRelic(role, classId, amount, from, magicType);
                return;
            }

            if (EngramForgeItemConfigCategory.Instance.Contains(classId))
            {
                role.AddEngramForge(seed, classId, amount, from, magicType);
                return;
            }

            // config may be null here, so each later use is null-guarded. The item type then
            // defaults to ItemType.Item, which gives an unconfigured id a type to test.
            var config = ItemConfigCategory.Instance.Get(classId);
            var itemType = config?.ItemType ?? ItemType.Item;

            // Parts need the configured Quality, so when config is null nothing is added, yet the
            // method still returns.
            if (itemType.Is(ItemType.Part))
            {
                if (config != null)
                    AddPart(role, classId, from, config.Quality, amount, magicType);
                return;
            }

            // Only Figure items of child type Dress are routed here. This test uses equality on
            // ItemType, while the other tests use Is.
            if (config?.ItemType == ItemType.Figure && config.ChildType == ItemChildType.Dress)
            {
                AddDressItem(role, classId, from, magicType);
                return;
            }

            if (itemType.Is(ItemType.Fake))
            {
                AddFakeItem(role, classId, amount, from, magicType);
                return;
            }
            if (itemType.Is(ItemType.Chips))
            {
                AddChips(role, classId, amount, from, magicType);
                return;
            }

            if (itemType.Is(ItemType.Shape))
            {
                AddShape(role, classId, amount, from, magicType);
                return;
            }

            if (itemType.Is(ItemType.Emblem))
            {
                AddEmblem(role, seed, classId, amount, from, magicType);
                return;
            }

            if (itemType.Is(ItemType.Diamond))
            {
                AddDiamond(role, amount, from, magicType);
                return;
            }
            if (itemType.Is(ItemType.Gold))
            {
                AddGold(role, amount, from, magicType);
                return;
            }
            if (itemType.Is(ItemType.Voucher))
            {
                AddVoucher(role, amount, from, magicType);
                return;
            }
            if (itemType.Is(ItemType.Exp))
            {
                AddExp(role, amount, from, magicType);
                return;
            }
            if (itemType.Is(ItemType.UnitExp))
            {
                AddUnitExp(role, amount, from, magicType);
                return;
            }
            if (itemType.Is(ItemType.Equip))
            {
                AddEquip(role, classId, amount, from, magicType);
                return;
            }

            // When config is null or not IsUse, the box is opened at once through AddRandomItem.
            // Otherwise control leaves this block and the box is stored by AddItem.
            if (itemType.Is(ItemType.BoxAll))
            {
                if (config == null || !config.IsUse) // 使用型宝箱不能直接开，等于道具
                {
                    AddRandomItem(role, classId, amount, from, magicType);
                    return;
                }
            }

            // Every id that matched nothing above ends here as an ordinary bag item, including
            // use-type boxes.
            AddItem(role, classId, amount, from, magicType);
        }

        /// <summary>
        /// Stackable form without an instance id; iid 0 selects the classId-only branch of the
        /// overload below.
        /// </summary>
        private static void AddToOverflowBag(this Role role, int classId, int count, int magicType)
        {
            AddToOverflowBag(role, 0, classId, count, magicType);
        }

        /// <summary>
        /// Records items that did not fit, keyed by instance id when iid is positive and by classId
        /// otherwise. Unless the grant comes from a raffle, the same entry is also added to
        /// role.Rewards with a fixed last argument of 4.
        /// </summary>
        private static void AddToOverflowBag(this Role role, long iid, int classId, int count, int magicType)
        {
            if (iid > 0)
            {
                role.OverflowItems.Add(iid, classId, count);
                if (magicType != Const.MagicType_Raffle) role.Rewards.Add(iid, classId, count, 4);
            }
            else
            {
                role.OverflowItems.Add(classId, count);
                if (magicType != Const.MagicType_Raffle) role.Rewards.Add(classId, count, 4);
            }
        }

        /// <summary>
        /// 发放奖励
        /// </summary>
        public static bool SendBonus(this Role role, BonusInfo bonus, string title, string content, string from, string logFrom, int magicType = 0)
        {
            // CheckBonus returns null when the bonus can be granted directly; any other value is a
            // failure reason. On failure the part-ex failure hook gets first chance, and when it
            // returns true nothing is mailed.
            string failReason = CheckBonus(role, bonus);
            if (failReason != null)
            {
                if (TryLogPartExTemplateSendFailure(role, new[] { bonus }, logFrom)) return false;
                // The mail carries the bonus as an attachment, tagged with logFrom, and is posted
                // to role.Guid.
                MailComponentSystem.Post(Mail.Personal.Create(title, content, from).SetAttach(bonus, logFrom), role.Guid);
                // For non-raffle grants the bonus is still added to role.Rewards and the player
                // sees a notice. "Data_Error" is shown as it is; every other reason is shown as
                // "Mail_BagFull".
                if (magicType != Const.MagicType_Raffle)
                {
                    AddReward(role, bonus);
                    role.Player.Notice(failReason == "Data_Error" ? failReason : "Mail_BagFull");
                }
                // False means the bonus went to mail, or was taken by the hook, rather than into
                // the bag.
                return false;
            }

            role.GiveBonus(bonus, logFrom, magicType);
            return true;
        }

        /// <summary>
        /// 发放奖励
        /// </summary>
        public static bool SendBonus(this Role role, IList<BonusInfo> bonus, string title, string content, string from, string logFrom, int magicType = 0)
        {
            // The whole list is checked as one unit, so a single failure mails every bonus in it
            // together.
            string failReason = CheckBonus(role, bonus);
            if (failReason != null)
            {
                if (TryLogPartExTemplateSendFailure(role, bonus, logFrom)) return false;
                MailComponentSystem.Post(Mail.Personal.Create(title, content, from).SetAttach(bonus, logFrom), role.Guid);
                if (magicType != Const.MagicType_Raffle)
                {
                    // Each bonus is added to role.Rewards on its own, so the client sees all of
                    // them.
                    foreach (var b in bonus)
                    {
                        AddReward(role, b);
                    }
                    role.Player.Notice(failReason == "Data_Error" ? failReason : "Mail_BagFull");
                }
                return false;
            }

            role.GiveBonus(bonus, logFrom, magicType);
            return true;
        }

        /// <summary>
        /// 发放奖励
        /// </summary>
        public static void GiveBonus(this Role role, BonusInfo bonusInfo, string logFrom, int magicType = 0, long seed = 0)
        {
            // A bonus's own Seed is picked up only when no seed is given and the class id is a
            // part-ex reward id. Example: called with seed 0 for a part-ex id, so seed becomes
            // bonusInfo.Seed. Other ids keep seed 0.
            if (seed == 0 && PartExRewardConfigCategory.IsPartExRewardId(bonusInfo.ClassId))
                seed = bonusInfo.Seed;

            // Continues into the typed overload, which trusts bonusInfo.Type.
            role.GiveBonus(bonusInfo.Type, bonusInfo.ClassId, bonusInfo.Amount, logFrom, magicType, seed);
        }

        /// <summary>
        /// 发放奖励
        /// </summary>
        public static void GiveBonus(this Role role, IList<BonusInfo> bonusInfos, string logFrom, int magicType = 0)
        {
            // A null list grants nothing. Unlike the single-bonus overload, each bonus's Seed is
            // passed whether or not its id is a part-ex id.
            if (bonusInfos != null)
            {
                foreach (BonusInfo bonus in bonusInfos)
                {
                    role.GiveBonus(bonus.Type, bonus.ClassId, bonus.Amount, logFrom, magicType, bonus.Seed);
                }
            }
        }
        
        /// <summary>
        /// 发放奖励
        /// </summary>
        public static void GiveBonus(this Role role, RewardInfo reward, string logFrom, int magicType = 0, long seed = 0)
        {
            // These four currencies receive reward.Num as it is, with the reward's own MagicType,
            // so they skip the int conversion below.
            switch (reward.Id)
            {
                case Const.ItemClassId.Gold:
                    role.AddGold(reward.Num, logFrom, reward.MagicType);
                    return;
                case Const.ItemClassId.Exp:
                    role.AddExp(reward.Num, logFrom, reward.MagicType);
                    return;
                case Const.ItemClassId.UnitExp:
                    role.AddUnitExp(reward.Num, logFrom, reward.MagicType);
                    return;

                case Const.ItemClassId.Diamond:
                    role.AddDiamond(reward.Num, logFrom, reward.MagicType);
                    return;
            }

            // Convert.ToInt32 throws OverflowException when Num is outside int range.
            int amount = Convert.ToInt32(reward.Num);
            role.GiveBonus(reward.Id, amount, logFrom, reward.MagicType, seed);
        }

        /// <summary>
        /// Grants every entry of Rewards and then every entry of ExtRewards. A null container, or a
        /// null or empty dictionary, is skipped.
        /// </summary>
        public static void GiveBonus(this Role role, RewardInfos rewards, string logFrom, int magicType = 0)
        {
            if (rewards != null)
            {
                if ((rewards.Rewards?.Count ?? 0) > 0)
                {
                    foreach (RewardInfo reward in rewards.Rewards.Values)
                    {
                        role.GiveBonus(reward, logFrom);
                    }
                }
                if ((rewards.ExtRewards?.Count ?? 0) > 0)
                {
                    foreach (RewardInfo reward in rewards.ExtRewards.Values)
                    {
                        role.GiveBonus(reward, logFrom);
                    }
                }
            }
        }

        /// <summary>
        /// 发放奖励
        /// </summary>
        public static void GiveBonus(this Role role, int classId, int amount, string logFrom, int magicType = 0, long seed = 0)
        {
            // This overload has no type, so AddItemByClassId works out the route from the configs.
            role.AddItemByClassId(classId, amount, logFrom, magicType, seed);
        }

        /// <summary>
        /// 发放奖励
        /// </summary>
        public static void GiveBonus(this Role role, ItemType type, int amount, string logFrom, int magicType = 0)
        {
            // ItemType2ID turns the bare type into a class id, then the typed overload continues
            // with both.
            int classId = ItemConfigCategory.Instance.ItemType2ID(type);
            role.GiveBonus(type, classId, amount, logFrom, magicType);
        }

        /// <summary>
        /// 发放奖励
        /// </summary>
        public static void GiveBonus(this Role role, ItemType type, int classId, int amount, string logFrom, int magicType = 0, long seed = 0)
        {
            // The template hook runs first. After it, the listed types go straight to their adder
            // on the caller's word, and Figure is the only case that reads the config. Unlisted
            // types fall back to AddItemByClassId, which works out the route again from the
            // configs.
            if (TryGivePartExTemplateReward(role, classId, amount, logFrom, magicType, seed))
                return;

            switch (type)
            {
                case ItemType.Diamond:
                    role.AddDiamond(amount, logFrom, magicType);
                    return;
                case ItemType.Gold:
                    role.AddGold(amount, logFrom, magicType);
                    return;
                case ItemType.UnitExp:
                    role.AddUnitExp(amount, logFrom, magicType);
                    return;
                case ItemType.Voucher:
                    role.AddVoucher(amount, logFrom, magicType);
                    return;
                case ItemType.Exp:
                    role.AddExp(amount, logFrom, magicType);
                    return;
                case ItemType.Collection:
                    role.AddCollection(classId, amount, logFrom, magicType);
                    return;
                case ItemType.Throne:
                    role.AddThrone(classId, amount, logFrom, magicType);
                    return;
                case ItemType.Unit:
                    role.AddUnit(classId, amount, logFrom, magicType, (int)seed);
                    return;
                case ItemType.Equip:
                    role.AddEquip(classId, amount, logFrom, magicType);
                    return;
                case ItemType.Figure:
                    {
                        // Unconfigured or non-Dress Figure ids go to AddFigureItem, and Dress ids
                        // go to AddDressItem, so every path through this block returns.
                        var config = ItemConfigCategory.Instance.Get(classId);
                        if (config == null || config.ChildType != ItemChildType.Dress)
                        {
                            role.AddFigureItem(classId, logFrom, magicType, seed);
                            return;
                        }
                        else if (config.ChildType == ItemChildType.Dress)
                        {
                            role.AddDressItem(classId, logFrom, magicType);
                            return;
                        }
                    }
                    break;
                case ItemType.Fake:
                    role.AddFakeItem(classId, amount, logFrom, magicType);
                    return;
                case ItemType.Relic:
                    role.AddRelic(classId, amount, logFrom, magicType);
                    return;
                default:
                    // Types such as Part, Chips, Shape or Emblem are routed by config here.
                    role.AddItemByClassId(classId, amount, logFrom, magicType, seed);
                    break;
            }
        }

        /// <summary>
        /// 使用宝箱
        /// </summary>
        public static int UseBox(this Role role, int id, int amount, string logFrom, out Dictionary<int, int> rewardDict, int magicType = 0, bool needUseLimit = false)
        {
            // Returns how many boxes were opened. rewardDict maps class id to total amount
            // granted, and it is null for a non-positive amount, for time boxes and for an unknown
            // box type.
            if (amount <= 0)
            {
                rewardDict = null;
                return 0;
            }

            var config = BoxConfigCategory.Instance.GetConfig(id);

            switch (config.BoxType)
            {
                case BoxType.Random:
                case BoxType.Simulate:
                case BoxType.ShowItem:
                case BoxType.ObtainShowItem:
                    // These four box types share the weighted random path.
                    return role.UseRandomBox(id, amount, logFrom, out rewardDict, magicType, needUseLimit);
                case BoxType.Obtain:
                    return role.UseObtainBox(id, amount, logFrom, out rewardDict, magicType, needUseLimit);
                case BoxType.Time:
                case BoxType.TimeWeeks:
                    // Time boxes report every box as opened and return no per-item dictionary.
                    rewardDict = null; role.UseTimeBox(id, amount, logFrom, magicType); return amount;
                default:
                    // An unknown BoxType is logged, and no box is opened.
                    Log.Error($"宝箱【{id}】使用错误，不存在该类型");
                    rewardDict = null;
                    return 0;
            }
        }

        /// <summary>
        /// Opens boxes in batches. Each box makes useCount draws from the weighted items, and the
        /// weights are rebuilt between batches while draw-limited items exist. The return value is
        /// the number of boxes counted as opened, which can be less than amount when the bag check
        /// stops the loop.
        /// </summary>
        private static int UseRandomBox(this Role role, int id, int amount, string logFrom, out Dictionary<int, int> rewardDict, int magicType = 0, bool needUseLimit = false)
        {
            rewardDict = new Dictionary<int, int>();

            var mainConfig = BoxConfigCategory.Instance.GetConfig(id);

            int useCount = 1;
            // A Count of zero or below means one draw per box.
            if (mainConfig != null && mainConfig.Count > 0)
            {
                useCount = mainConfig.Count;
            }

            // The weights list is pooled and is released on both the abort return and the normal
            // return.
            var weights = Pools.GetList<int>();
            var items = mainConfig.GetItems();
            bool needRandomLimit = false;

            // The counter store is created on first use, so GetRandomBoxWeights can query it.
            if (role.DrawInfo.BoxRandomRecord == null) role.DrawInfo.BoxRandomRecord = new DData();
            // The first weight pass records usage with stepUse set to the first batch size.
            // Example: amount 25 gives a stepUse of 10.
            role.GetRandomBoxWeights(items, weights, ref needRandomLimit, true, Math.Min(amount, 10));

            // i counts boxes opened so far, m holds the used-space count at the last resize, and t
            // is the batch size, which starts at the full amount.
            int i = 0, m = 0, t = amount;

            while (i < amount)
            {
                // 检查背包上限

                if (needUseLimit)
                {
                    // A full bag ends the loop early, and the boxes opened so far are returned.
                    int count = role.GetUsedSpace();
                    if (count >= ItemContainerExtension.MaxGridCount) break;

                    // With limited items, batches are capped at 10 so the counters are refreshed
                    // at least that often. Example: amount 25 is opened as 10, 10 and then 5.
                    if (needRandomLimit)
                    {
                        t = Math.Min(amount - i, 10);
                        m = count;
                    }

                    // Without limited items, when the used space has grown, the next batch is sized from the free grids.
                    // With 20 free grids and 3 draws per box, that is ceil(20 / 3) = 7 boxes.
                    // Otherwise the batch doubles, capped at the boxes left. With an empty bag on
                    // the first pass, m equals count, so the first batch is the full amount.
                    else if (m < count)
                    {
                        t = Math.Min(amount - i, (int)Math.Ceiling((float)(ItemContainerExtension.MaxGridCount - count) / useCount));
                        m = count;
                    }
                    else t = Math.Min(amount - i, t * 2);
                }
                else
                {
                    // Without the bag check the whole amount is one batch, unless limited items
                    // cap it at 10.
                    if (needRandomLimit) t = Math.Min(amount - i, 10);
                }

                // 随机选宝箱
                Dictionary<int, int> picks = RandomX.I.SelectMulti(weights, t * useCount);
                // picks maps an item index to how many of the t * useCount draws landed on it. A
                // null result returns 0, even when earlier batches have already granted rewards.
                if (picks == null)
                {
                    role.LogError($"Can't random select box item of {id}");
                    Pools.Release(weights);
                    return 0;
                }

                foreach (var kv in picks)
                {
                    int localMagicType = magicType;
                    // kv.Key indexes items directly because the weights hold one entry per item,
                    // in the same order.
                    var item = items[kv.Key];
                    // 发放宝箱内容奖励
                    var classId = item.ClassId;
                    // Example: an item with Amount 5 drawn 3 times is granted as 15 in one call.
                    var rewardAmount = item.Amount * kv.Value;

                    // rewardDict adds up the amounts across all batches.
                    rewardDict.AddValue(classId, rewardAmount);
                    role.GiveBonus(classId, rewardAmount, logFrom, localMagicType, item.Seed);
                    // Drawing a limited item writes its RandomLimit under its record id. Its
                    // weight is then 0 in later passes until that counter drops to 0 or below.
                    if (item.RandomLimit != 0)
                    {
                        role.DrawInfo.BoxRandomRecord.SetInt(item.RandomRecordId.ToString(), item.RandomLimit);
                    }
                    if (item.Broadcast)
                    {
                        // Items flagged Broadcast announce the pull with the role name and the
                        // granted amount.
                        Api.Horn.SendDist(HornType.RandomBox, role.Name, item.Type, item.ClassId, rewardAmount);
                    }
                }

                i += t;

                // The weights are rebuilt only when boxes remain, with stepUse equal to the next
                // batch size of at most 10.
                if (needRandomLimit && i < amount)
                {
                    role.GetRandomBoxWeights(items, weights, ref needRandomLimit, true, Math.Min(amount - i, 10));
                }
            }

            Pools.Release(weights);
            return i;
        }

        /// <summary>
        /// Fills weights with one entry per item, in item order, where 0 means the item cannot be
        /// drawn. Items are zeroed when the Charge slot is locked and the item is unconfigured or a
        /// Charger unit, when HideInReview hides it, or when its limit counter is still positive.
        /// needRandomLimit is only ever set to true here.
        /// </summary>
        public static void GetRandomBoxWeights(this Role role, List<BoxConfig> items, List<int> weights, ref bool needRandomLimit, bool needRecord, int stepUse)
        {
            // Cleared first so the caller can reuse the same list on each pass.
            weights.Clear();
            var needCharger = !role.IsSlotUnlock(SlotId.Charge);
            foreach (var item in items)
            {
                if (needCharger)
                {
                    var ic = ItemConfigCategory.Instance.Get(item.ClassId);
                    if (ic == null || ic.UnitType == UnitType.Charger)
                    {
                        weights.Add(0);
                        continue;
                    }
                }

                if (SingleComponent<ItemHelper>.Instance.HideInReview(role.Player, item.ClassId))
                {
                    weights.Add(0);
                    continue;
                }

                if (item.RandomLimit != 0)
                {
                    // A missing counter reads as 0, so an item that was never drawn is eligible.
                    int remain = role.DrawInfo.BoxRandomRecord.QueryInt(item.RandomRecordId.ToString(), 0);
                    if (!needRandomLimit)
                    {
                        needRandomLimit = true;
                    }

                    if (remain <= 0)
                    {
                        weights.Add(item.Weight);
                    }
                    else
                    {
                        // 达到上限直接权重改为0，剩余次数减使用次数
                        weights.Add(0);
                        if (needRecord)
                        {
                            // Each pass lowers a positive counter by stepUse. Example: RandomLimit
                            // 30 and stepUse 10 go 30, 20, 10, 0 over three zero-weight passes,
                            // and the item is eligible on the fourth. A counter of 5 minus 10
                            // gives -5, which is also eligible.
                            role.DrawInfo.BoxRandomRecord.SetInt(item.RandomRecordId.ToString(), remain - stepUse);
                            // The edited record is assigned back through DrawInfo after the
                            // in-place change.
                            role.DrawInfo.BoxRandomRecord = role.DrawInfo.BoxRandomRecord;
                        }
                    }
                }
                else
                {
                    weights.Add(item.Weight);
                }
            }
        }

        /// <summary>
        /// Grants every listed item for each box, with no randomness. Batch sizing follows
        /// UseRandomBox, but the free grids are divided by the number of items instead of useCount.
        /// </summary>
        private static int UseObtainBox(this Role role, int id, int amount, string logFrom, out Dictionary<int, int> rewardDict, int magicType = 0, bool needUseLimit = false)
        {
            rewardDict = new Dictionary<int, int>();
            var mainConfig = BoxConfigCategory.Instance.GetConfig(id);

            int useCount = 1;
            if (mainConfig != null && mainConfig.Count > 0)
            {
                useCount = mainConfig.Count;
            }

            var items = mainConfig.GetItems();

            // Without the bag check t stays at amount, so the loop runs once.
            int i = 0, m = 0, t = amount;
            while (i < amount)
            {
                // 检查背包上限
                if (needUseLimit)
                {
                    int count = role.GetUsedSpace();
                    if (count >= ItemContainerExtension.MaxGridCount) break;

                    if (m < count)
                    {
                        // Example: 20 free grids and 3 items give ceil(20 / 3) = 7 boxes in this
                        // batch.
                        t = Math.Min(amount - i, (int)Math.Ceiling((float)(ItemContainerExtension.MaxGridCount - count) / items.Count));
                        m = count;
                    }
                    else t = Math.Min(amount - i, t * 2);
                }

                // 选择宝箱包含的所有道具
                foreach (var item in items)
                {
                    // 发放宝箱内容奖励
                    var classId = item.ClassId;
                    // Example: Amount 2, a batch of 7 boxes and useCount 3 grant 42 at once.
                    var rewardAmount = item.Amount * t * useCount;
                    rewardDict.AddValue(classId, rewardAmount);
                    role.GiveBonus(classId, rewardAmount, logFrom, magicType, item.Seed);
                }

                // 循环次数
                i += t;
            }

            return i;
        }

        /// <summary>
        /// Turns the contents of a time box into Player conversion calls, each scaled by the number
        /// of boxes. Class ids not listed in the switch are ignored.
        /// </summary>
        private static void UseTimeBox(this Role role, int id, int amount, string logFrom, int magicType = 0)
        {
            var config = BoxConfigCategory.Instance.GetConfig(id);
            var items = config.GetItems();
            foreach (BoxConfig item in items)
            {
                int classId = item.ClassId;
                switch (classId)
                {
                    case Const.ItemClassId.Gold:
                        // For gold, whether the box is a TimeWeeks box is passed along.
                        role.Player.UseCoinBox(item.Amount * amount, config.BoxType == BoxType.TimeWeeks);
                        break;
                    case Const.ItemClassId.UnitExp:
                        role.Player.UseUnitExpBox(item.Amount * amount);
                        break;
                    case 1239:
                        role.Player.UseDustBox(item.Amount * amount);
                        break;
                    case Const.ItemClassId.Exp:
                        role.Player.UseExpBox(item.Amount * amount);
                        break;
                    case Const.overgrowthCoinID:
                        // Example: Amount 2 and 3 boxes give 2 * 3 * 60 = 360 through GiveBonus,
                        // logged under a fixed tag.
                        role.Player.GiveBonus(classId, item.Amount * amount * 60, "打开宝箱");
                        break;
                }
            }
        }

        /// <summary>
        /// 消耗道具
        /// </summary>
        public static void CostItem(this Role role, int classId, int amount, string logFrom, bool addThemeProg = true)
        {
            // Non-positive amounts are ignored. Gold, Diamond and UnitExp use their own spend
            // methods; every other id is taken from role.Items.
            if (amount <= 0) return;

            switch (classId)
            {
                case Const.ItemClassId.Gold:
                    role.UseGold(amount, logFrom);
                    break;
                case Const.ItemClassId.Diamond:
                    role.UseDiamond(amount, logFrom);
                    break;
                case Const.ItemClassId.UnitExp:
                    role.UseUnitExp(amount, logFrom);
                    break;
                default:
                    // left is the part that could not be removed. Example: holding 3 and costing 5
                    // leaves 2, which is logged as an error, and the cost still goes on.
                    int left = role.Items.CostItem(classId, amount);
                    if (left > 0) role.LogError($"使用道具{classId}数量不足，缺{left}个");
                    // Theme progress is credited with the requested amount, even when left is
                    // positive.
                    if (addThemeProg) role.AddThemeProg(15, amount, classId);
                    // The log records the count held after the cost, together with the amount
                    // requested.
                    role.LogItem(classId, role.GetItemNum(classId), amount, logFrom);
                    break;
            }
        }

        /// <summary>
        /// 删除道具
        /// </summary>
        public static void DropItem(this Role role, int classId, string logFrom)
        {
            // Removes every unit of the class id; num is how many were removed, and the log
            // records 0 remaining.
            int num = role.Items.DropItem(classId);
            if (num > 0)
            {
                role.LogItem(classId, 0, num, logFrom);
            }
        }

        /// <summary>
        /// 删除道具
        /// </summary>
        public static void DropItem(this Role role, ItemEns item, string logFrom)
        {
            // Removes by slot index, and logs only when a slot was actually removed, using the
            // total of that class left afterwards.
            if (role.Items.Remove(item.Index) != null)
            {
                role.LogItem(item.ClassId, role.GetItemNum(item.ClassId), item.Amount, logFrom);
            }
        }

        /// <summary>
        /// 消耗装备
        /// </summary>
        /// <param name="role"></param>
        /// <param name="index">分段式编码 {进阶次数}/{装备Id}/{流水号}</param>
        public static void CostEquip(this Role role, string index, int amount, string logFrom)
        {
            if (amount <= 0) return;
            // The segmented index string is converted by UID before the equipment container spends
            // it.
            role.Equips.CostEquip(index.UID(), amount, logFrom);
        }

        /// <summary>
        /// 消耗道具
        /// </summary>
        public static void Cost(this Role role, BonusInfo bonus, string logFrom)
        {
            // Spends by bonus type. Voucher is handled only in this overload, and types with no
            // case go to CostItem.
            switch (bonus.Type)
            {
                case ItemType.Diamond:
                    role.UseDiamond(bonus.Amount, logFrom);
                    break;
                case ItemType.Gold:
                    role.UseGold(bonus.Amount, logFrom);
                    break;
                case ItemType.Voucher:
                    role.UseVoucher(bonus.Amount, logFrom);
                    break;
                case ItemType.Equip:
                    break;
                default:
                    role.CostItem(bonus.ClassId, bonus.Amount, logFrom);
                    break;
            }
        }

        public static void Cost(this Role role, IList<BonusInfo> list, string logFrom)
        {
            foreach (var item in list)
            {
                role.Cost(item, logFrom);
            }
        }

        /// <summary>
        /// Arrays are paired by position; nums must be at least as long as items, or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        public static void Cost(this Role self, int[] items, int[] nums, string logFrom)
        {
            for (int i = 0; i < items.Length; i++)
            {
                self.Cost(items[i], nums[i], logFrom);
            }
        }

        /// <summary>
        /// Only Gold and Diamond are special here. UnitExp and all other ids reach CostItem, which
        /// spends UnitExp itself and credits theme progress by default.
        /// </summary>
        public static void Cost(this Role self, int classId, int amount, string logFrom)
        {
            switch (classId)
            {
                case Const.ItemClassId.Gold:
                    self.UseGold(amount, logFrom);
                    break;
                case Const.ItemClassId.Diamond:
                    self.UseDiamond(amount, logFrom);
                    break;
                default:
                    self.CostItem(classId, amount, logFrom);
                    break;
            }
        }

        public static void SetUnlock(this Role role, int id, bool flag = true)
        {
            role.Profile.SetUnlock(id, flag);
            // The client is told about the id even when flag is false.
            role.AddExtraMessage(RoleExtraType.RET_NewUnlock, id);
        }

        public static void SetAllUnlock(this Role role)
        {
            // Const.Feature.END is passed as the bound for unlocking every feature.
            role.Profile.SetAllUnlock(Const.Feature.END);
        }

        /// <summary>
        /// Removes expired time-limited titles. Titles without a config or without a time limit are
        /// kept. Expired indexes are collected first so the container is not changed while its
        /// Values are being enumerated.
        /// </summary>
        public static void TryRecoveryAppellation(this Role role)
        {
            AppellationContainer container = role.Player.Appellation;
            List<string> remove = new List<string>();
            foreach (AppellationEns appe in container.Values)
            {
                // int.Parse throws FormatException when a title index is not numeric.
                FigureItemConfig config = FigureItemConfigCategory.Instance.Get(int.Parse(appe.Index));
                if (config == null) continue;

                if (config.IsTimeLimit())
                {
                    // A title expires once its Time is at or before the current game time.
                    if (appe.Time - DateMgr.Game.Now <= 0)
                    {
                        remove.Add(appe.Index);
                    }
                }
            }

            if (remove.Count != 0)
            {
                foreach (string index in remove)
                {
                    // When the expiring title is the one displayed, Title is reset to 0 before
                    // removal.
                    if (role.Player.Figure.Title.ToString() == index) role.Player.Figure.Title = 0;
                    container.Remove(index);
                    MailComponentSystem.Post(Mail.Personal.Create(Mail_AppellationRecovery, Mail.Localize(Mail_AppellationRecoveryCont, "Item_Name_" + index), null).SetImportant(), role.Player.Guid);
                }
                // Attributes are recomputed and the client is told once, after all removals.
                role.Player.Role.CultivateData.RefreshAppellationAddtionAttr();
                role.Player.AddExtraMessage(RoleExtraType.RET_UpdateCharacterList, (int)CharacterListFlag.Title);
            }
        }

        /// <summary>
        /// Without limited-head data, ResponseUtil.Success is returned. Otherwise the response
        /// carries "num" only when something expired, and is empty when nothing did. A stored time
        /// of 0 or less never expires.
        /// </summary>
        public static DData TryRecoveryHead(this Role role)
        {
            DData resp = new DData();
            List<string> remove = new List<string>();
            DData limitedHead = role.Profile.LimitedHead;
            if (limitedHead == null) return ResponseUtil.Success;
            foreach (var item in limitedHead)
            {
                var limitTime = limitedHead.QueryLong(item.Key);
                if (DateMgr.Game.Now >= limitTime && limitTime > 0)
                {
                    remove.Add(item.Key);
                }
            }
            if (remove.Count != 0)
            {
                foreach (var index in remove)
                {
                    // The record key plus LIMITED_HEAD gives the frame item id. Example: key "5"
                    // becomes 5 + LIMITED_HEAD.
                    var itemId = int.Parse(index) + Const.FItemClassId.LIMITED_HEAD;
                    // An equipped expiring frame is replaced before its entry is removed.
                    if (role.Figure.Frame == itemId) role.Figure.Frame = 36001;
                    limitedHead.Remove(index);
                    // The profile is written back after each removal, and that frame's flag is
                    // cleared.
                    role.Profile.LimitedHead = limitedHead;
                    PlayerProfile.HeadFrameFlags.Set(role.Profile, int.Parse(index), false);
                    MailComponentSystem.Post(Mail.Personal.Create(Mail_HeadRecovery, Mail.Localize(Mail_HeadRecoveryCont, $"Item_Name_{itemId}"), null).SetImportant(), role.Guid);
                }
                resp.SetInt("num", remove.Count);
            }
            return resp;
        }

        // 刷新暴击纪念日主题，升级后延长主题时间
        public static void RefreshChainGift(this Role self, int befroreLevel)
        {
            // 遍历所有类型为暴击纪念日的主题，检查条件是否是等级累积
            var themes = ThemesConfigCategory.Instance.GetThemeList(FeatureType.ChainGift);
            // With no ChainGift themes, nothing changes.
            if (themes == null) return;
            foreach (var v in themes)
            {
                var cond = v.Group.Main;
                if (v.Group.Main.CondType == 3) // 检查条件类型是否是等级
                {
                    var current = self.GetTheme(v.Id);
                    if (current == null)
                    {
                        // A theme missing on the role is synced by its handler and read again. If
                        // it is still missing, the theme is skipped.
                        var handler = ThemeComponent.Instance.GetHandler(v.Id);
                        handler.Sync(self);
                        current = self.GetTheme(v.Id);
                        if (current == null) continue;
                    }
                    // Extends only when this level-up crosses the threshold. Example: before 9,
                    // CondValue 10, Level 10 extends; before 10 does not. EndTime becomes Now plus
                    // Duration in DurationUnit, and the old end time is dropped.
                    if (self.Level >= cond.CondValue && cond.CondValue > befroreLevel)
                    {
                        // 达到后延期，刷新时间
                        current.EndTime = DateMgr.Game.GetOffsetTime(DateMgr.Game.Now, cond.Duration, cond.DurationUnit);
                    }
                }
            }
        }

        // 刷新暴击英雄助力主题，升级后延长主题时间
        public static void RefreshHeroBoost(this Role self, int befroreLevel)
        {
            // 遍历所有类型为英雄助力的主题，检查条件是否是等级累积
            var themes = ThemesConfigCategory.Instance.GetThemeList(FeatureType.HeroBoost);
            if (themes == null) return;
            foreach (var v in themes)
            {
                var cond = v.Group.Main;
                // Either condition slot may be level-based, and the theme must also pass IsUnlock.
                if (cond.CondType == 3 || cond.CondType2 == 3) // 检查条件类型是否是等级
                {
                    if (cond.IsUnlock(self))
                    {
                        // Because the checks are if and else-if, one call extends a theme at most
                        // once, even when both conditions are crossed.
                        var current = self.GetTheme(v.Id);
                        if (current == null)
                        {
                            var handler = ThemeComponent.Instance.GetHandler(v.Id);
                            handler.Sync(self);
                            current = self.GetTheme(v.Id);
                            if (current == null) continue;
                        }
                        // 条件1
                        if (cond.CondType == 3 && self.Level >= cond.CondValue && cond.CondValue > befroreLevel)
                        {
                            // 达到后延期，刷新时间
                            current.EndTime = DateMgr.Game.GetOffsetTime(DateMgr.Game.Now, cond.Duration, cond.DurationUnit);
                        }
                        // 条件2
                        else if (cond.CondType2 == 3 && self.Level >= cond.CondValue2 && cond.CondValue2 > befroreLevel)
                        {
                            // 达到后延期，刷新时间
                            current.EndTime = DateMgr.Game.GetOffsetTime(DateMgr.Game.Now, cond.Duration, cond.DurationUnit);
                        }
                    }
                }
            }
        }

        // 刷新暴击英雄助力主题，充值后延长主题时间
        public static void RefreshHeroBoostCharge(this Role self, long beforeCharge)
        {
            // 遍历所有类型为英雄助力的主题，检查条件是否是累计充值
            var themes = ThemesConfigCategory.Instance.GetThemeList(FeatureType.HeroBoost);
            if (themes == null) return;
            foreach (var v in themes)
            {
                var cond = v.Group.Main;
                // Same as the level version, but compared against TotalCharged. Example:
                // beforeCharge 90, CondValue 100 and TotalCharged 120 extend the theme.
                if (cond.CondType == 12 || cond.CondType2 == 12) // 检查条件类型是否是累计充值
                {
                    if (cond.IsUnlock(self))
                    {
                        var current = self.GetTheme(v.Id);
                        if (current == null)
                        {
                            var handler = ThemeComponent.Instance.GetHandler(v.Id);
                            handler.Sync(self);
                            current = self.GetTheme(v.Id);
                            if (current == null) continue;
                        }
                        // 条件1
                        if (cond.CondType == 12 && self.Charge.TotalCharged >= cond.CondValue && cond.CondValue > beforeCharge)
                        {
                            // 达到后延期，刷新时间
                            current.EndTime = DateMgr.Game.GetOffsetTime(DateMgr.Game.Now, cond.Duration, cond.DurationUnit);
                        }
                        // 条件2
                        else if (cond.CondType2 == 12 && self.Charge.TotalCharged >= cond.CondValue2 && cond.CondValue2 > beforeCharge)
                        {
                            // 达到后延期，刷新时间
                            current.EndTime = DateMgr.Game.GetOffsetTime(DateMgr.Game.Now, cond.Duration, cond.DurationUnit);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws a weighted index, grants the matching diamond value, adds it to GetDiamond, and
        /// returns the exported bonus and the index. The adventure is then set to Move, the Num
        /// task advances by 1, and the battle is logged.
        /// </summary>
        public static DData DoDiamondAdvWheel(this Player player)
        {
            var prob = CommonConfig.DiamondAdventureWheelWeght;
            var reward = CommonConfig.DiamondAdventureWheelValue;
            DData data = new DData();

            // 随机收益索引
            int index = RandomX.I.Select(prob, -1);
            // The weight and value arrays are read with the same index, so they must line up entry
            // by entry.
            int reward_num = reward[index];
            //结算转盘收益
            player.GiveBonus(ItemType.Diamond, Const.ItemClassId.Diamond, reward_num, "钻石大冒险");
            player.DiamondAdventure.GetDiamond += reward_num;
            DData bonus = player.Role.ExportBonus();

            //填充数据
            data.Set("bonus", bonus);
            data.Set("index", index);
            //更新状态
            player.DiamondAdventure.State = (int)DiamondAdventureState.Move;
            // Only the wheel advances the Num task; the box roll does not.
            player.DiamondAdventure.AddTaskValue(DiamondAdventureTaskCondType.Num, 1);

            //log钻石大冒险
            DA.LogDiamondAdventureBattle(player, 100, DateMgr.Game.GetWeekStartTime(), player.DiamondAdventure.Level, player.DiamondAdventure.InNode - 1, player.DiamondAdventure.InNode, true);
            return data;
        }

        /// <summary>
        /// Same flow as the wheel, but the response carries the amount under "num" instead of the
        /// index, and no task progress is added.
        /// </summary>
        public static DData DoDiamondAdvBox(this Player player)
        {
            var prob = CommonConfig.DiamondAdventureBoxWeght;
            var reward = CommonConfig.DiamondAdventureBoxValue;
            DData data = new DData();
            //随机概率
            int index = RandomX.I.Select(prob, -1);
            int reward_num = reward[index];
            //结算收益
            player.GiveBonus(ItemType.Diamond, Const.ItemClassId.Diamond, reward_num, "钻石大冒险");
            player.DiamondAdventure.GetDiamond += reward_num;
            DData bonus = player.Role.ExportBonus();
            //填充数据
            data.Set("bonus", bonus);
            data.Set("num", reward_num);
            //更新状态
            player.DiamondAdventure.State = (int)DiamondAdventureState.Move;
            DA.LogDiamondAdventureBattle(player, 100, DateMgr.Game.GetWeekStartTime(), player.DiamondAdventure.Level, player.DiamondAdventure.InNode - 1, player.DiamondAdventure.InNode, true);
            return data;
        }

        /// <summary>
        /// 更新战力
        /// </summary>
        public static void UpdatePvpPower(this Role self, long power)
        {
            // The power is stored on the figure, pushed to the ladder, and then marked dirty for
            // the next flush.
            self.Figure.PvpPower = power;
            LadderComponent.Instance.UpdatePower(self, power);
            self.SetActionDirty(Const.PropModified.PvpPower);
        }

        /// <summary>
        /// Team units are flushed before the role's own actions. Any exception is logged and
        /// swallowed, so a failure in the team step skips DoFlushDirtyAction for that call.
        /// </summary>
        public static void FlushDirtyAction(this Role role)
        {
            try
            {
                role.Team.FlushDirtyUnit();
                role.DoFlushDirtyAction();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }
    }
}

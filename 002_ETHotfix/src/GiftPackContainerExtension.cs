/*
 * Extensions for gift packs and their container. Each GiftPack's state comes from comparing its
 * StartTime and BuyTime with DateMgr.Game.Now, using expiry and cooldown spans from the
 * GiftPacksConfig found by its Type. GetConfig goes one level further, through the group category
 * and the pack's GiftId. Add creates or reuses a pack by type and resets it. The custom-reward
 * helpers read and write numbered pool slots through GiftPack.CustomBonus.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    public static class GiftPackContainerExtension
    {
        /// <summary>
        /// 销售额度已用
        /// </summary>
        public static int GetLimitAmount(this GiftPackContainer self)
        {
            int amount = 0;
            foreach (GiftPack item in self.Values)
            {
                // Type 11 is never counted.
                if (item.Type == 11)
                    continue;
                GiftPacksConfig pack = item.GetPacksConfig();
                //无限量 不展示
                if (pack == null || pack.NoAmountLimit)
                    continue;
                //使用时间 小于结算时间 则不是本期的数据
                if ((item.StartTime + 21600) <= DateMgr.Game.Now)
                {
                    // Packs that started 21600 or more (in DateMgr.Game.Now units) before now are
                    // skipped, so only recent packs count toward the quota.
                    continue;
                }
                //已不可售卖
                if (!item.IsValid())
                    continue;
                // Only packs that are still valid (not bought after their start and not past
                // expiry) reach this count.
                amount++;
            }
            return amount;
        }

        public static GiftPack Get(this GiftPackContainer self, int type)
        {
            return self.Query<GiftPack>(type);
        }

        public static GiftPack Add(this GiftPackContainer self, int type, GiftPackConfig config, long startTime = 0)
        {
            // QueryOrNew reuses an existing pack of this type, so calling Add again overwrites its
            // start time and gift id instead of making a second pack.
            GiftPack gift = self.QueryOrNew<GiftPack>(type);
            DData data = new DData();
            // A startTime of 0 means start now.
            data.Set("t", startTime == 0 ? DateMgr.Game.Now : startTime);
            data.Set("b", 0);
            data.Set("i", config.GiftId);
            gift.Refresh(data, false);
            // Custom reward slots are cleared so earlier picks do not carry over into the reset
            // pack.
            GiftPack.CustomBonus.Clear(gift, 6);
            self.Domain.AddExtraMessage(83, type);
            return gift;
        }

        /// <summary>
        /// 是否有效
        /// </summary>
        public static bool IsValid(this GiftPack self)
        {
            long start = self.StartTime;
            // A purchase made after the start ends validity at once, whatever the expiry.
            if (self.BuyTime > start)
                return false;
            // This uses lifted nullable arithmetic. With no pack config, end is null and the
            // comparison below is false, so the pack counts as invalid. Example: start 1000,
            // ExpireTime 3600 and now 4000 give end 4600, so the pack is valid.
            long? end = start + self.GetPacksConfig()?.ExpireTime;
            long now = DateMgr.Game.Now;
            return end > now;
        }

        /// <summary>
        /// 是否购买了
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsPurchased(this GiftPack self)
        {
            return self.BuyTime > self.StartTime;
        }

        /// <summary>
        /// 是否已过期
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsExpired(this GiftPack self)
        {
            long start = self.StartTime;
            long? end = start + self.GetPacksConfig()?.ExpireTime;
            long now = DateMgr.Game.Now;
            // With no config this is false, so such a pack is neither valid nor expired. When end
            // equals now, both checks are also false.
            return end < now;
        }

        /// <summary>
        /// 是否处于冷却中
        /// </summary>
        public static bool IsInCooling(this GiftPack self)
        {
            long start = self.StartTime;
            long? end = start + self.GetPacksConfig()?.TriggerSpan;
            long now = DateMgr.Game.Now;
            // The pack is cooling while start + TriggerSpan is still ahead of now. No config gives
            // false.
            return end > now;
        }

        /// <summary>
        /// 获取到期时间
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static long GetEndTime(this GiftPack self)
        {
            // A missing config counts ExpireTime as 0, so StartTime itself is returned.
            return self.StartTime + (self.GetPacksConfig()?.ExpireTime ?? 0);
        }

        /// <summary>
        /// 获取礼包配置
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GiftPacksConfig GetPacksConfig(this GiftPack self)
        {
            return GiftPacksConfigCategory.Instance.Get(self.Type);
        }

        /// <summary>
        /// 获取礼包组配置
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GiftPackConfigCategory GetCategory(this GiftPack self)
        {
            return GiftPacksConfigCategory.Instance.Get(self.Type)?.GetCategory();
        }

        /// <summary>
        /// 获取礼包配置
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GiftPackConfig GetConfig(this GiftPack self)
        {
            // The pack's GiftId selects the entry inside the group category found by Type.
            return self.GetCategory().GetConfig(self.GiftId);
        }

        /// <summary>
        /// 获取自选奖励
        /// </summary>
        public static BonusInfo GetCustomBonus(this GiftPack self, int index)
        {
            int poolId = self.GetCustom(index);
            // The slot holds a pool id. The first bonus of that pool is returned, or null if the
            // pool is unknown.
            return GiftPacksPoolConfigCategory.Instance.Get(poolId)?.GetFirstBonus();
        }

        /// <summary>
        /// 自选奖池
        /// </summary>
        public static GiftPacksPoolConfig GetCustomPool(this GiftPack self, int index)
        {
            // Slots are numbered from 1, matching CheckFillCustom's loop, so an index of 0 or
            // below yields null.
            if (index <= 0)
                return null;
            return GiftPacksPoolConfigCategory.Instance.Get(self.GetCustom(index));
        }

        public static bool CheckFillCustom(this GiftPack self)
        {
            GiftPackConfig config = self.GetConfig();
            int customNum = config.CustomNum;
            // Every slot from 1 to CustomNum must hold a positive pool id. A CustomNum of 0 passes
            // at once.
            for (int i = 1; i <= customNum; i++)
            {
                if (self.GetCustom(i) <= 0)
                    return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static int GetCustom(this GiftPack self, int index)
        {
            return GiftPack.CustomBonus.Get(self, index);
        }

        /// <summary>
        /// 自选奖池
        /// </summary>
        public static void SetCustom(this GiftPack self, int index, int value)
        {
            GiftPack.CustomBonus.Set(self, index, value);
        }
    }
}

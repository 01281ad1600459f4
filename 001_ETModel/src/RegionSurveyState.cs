/*
 * Provides two immutable value types for a region survey. One is a per-day refresh ledger that
 * prices and counts free and paid refreshes. The other is a reward snapshot that applies capped
 * bonuses, in ten-thousandths, to base item amounts. Each factory logs an error and returns null
 * on bad input instead of throwing, so callers must check for null. Both types convert to DData
 * and back, and reading back reruns the same validation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace ETModel
{
    /// <summary>单日调查刷新账本。</summary>
    public sealed class RegionSurveyRefreshData
    {
        public int Day { get; }
        public long FreeUsed { get; }
        public long PaidUsed { get; }
        /// <summary>
        /// Only Create builds instances, so every ledger has passed its checks. Use returns a new
        /// ledger rather than changing this one.
        /// </summary>
        private RegionSurveyRefreshData(int day, long freeUsed, long paidUsed)
        { Day = day; FreeUsed = freeUsed; PaidUsed = paidUsed; }
        public static RegionSurveyRefreshData Create(int day, long freeUsed = 0, long paidUsed = 0)
        { if (day <= 0 || freeUsed < 0 || paidUsed < 0) { Log.Error("区域调查日期及刷新计数无效。"); return null; } return new RegionSurveyRefreshData(day,freeUsed,paidUsed); }
        /// <summary>
        /// A today on or before the ledger's day keeps this ledger; a later day starts a fresh one
        /// with both counts at zero.
        /// </summary>
        public RegionSurveyRefreshData ForDay(int today)
        { if (today <= 0) { Log.Error("区域调查参数无效：today"); return null; } return today <= Day ? this : Create(today); }
        /// <summary>
        /// Refreshes cost 0 until FreeUsed reaches freeLimit. After that the price is
        /// prices[PaidUsed], and once paid uses run past the table the highest price repeats. With
        /// freeLimit 2 and prices {10,20,50}: FreeUsed 1 gives 0, FreeUsed 2 with PaidUsed 1 gives
        /// 20, and PaidUsed 5 gives 50. Returns -1 on invalid arguments or any non-positive price.
        /// </summary>
        public int GetPrice(int freeLimit, int[] prices)
        { if (freeLimit < 0 || prices == null || prices.Length == 0) { Log.Error("调查免费次数和付费价格数组必须有效。"); return -1; } int max=0; foreach(int p in prices) { if(p<=0){Log.Error("付费刷新价格必须为正数。");return -1;} max=Math.Max(max,p);} return FreeUsed<freeLimit?0:PaidUsed>=prices.Length?max:prices[PaidUsed]; }
        /// <summary>
        /// A price of 0 counts as a free use and anything else as a paid use. Returns null on
        /// invalid pricing input, or when the counter to be incremented is already long.MaxValue.
        /// </summary>
        public RegionSurveyRefreshData Use(int freeLimit, int[] prices)
        { int price=GetPrice(freeLimit,prices); if(price<0)return null; bool free=price==0; if((free?FreeUsed:PaidUsed)==long.MaxValue){Log.Error("区域调查刷新计数溢出。");return null;} return free?Create(Day,FreeUsed+1,PaidUsed):Create(Day,FreeUsed,PaidUsed+1); }
        public DData ToData() => new DData("day",Day,"free",FreeUsed,"paid",PaidUsed);
        /// <summary>
        /// All three keys must be present. The values then go through Create, so a stored
        /// non-positive day or a negative count also yields null.
        /// </summary>
        public static RegionSurveyRefreshData FromData(DData data)
        { if(data==null||!data.ContainsKey("day")||!data.ContainsKey("free")||!data.ContainsKey("paid")){Log.Error("区域调查刷新账本字段缺失。");return null;} return Create(data.QueryInt("day",0),data.QueryLong("free",0),data.QueryLong("paid",0)); }
    }

    /// <summary>服务端领奖快照；倍率为万分比整数。</summary>
    public sealed class RegionSurveyRewardSnapshot
    {
        public const int PercentScale = 10000;
        private readonly int[] m_ItemIds; private readonly long[] m_BaseAmounts,m_FinalAmounts; private readonly int[] m_HeroBonuses;
        /// <summary>
        /// Arrays are cloned on the way in and on every read, so callers cannot alter a snapshot.
        /// </summary>
        public int[] ItemIds => (int[])m_ItemIds.Clone();
        public long[] BaseAmounts => (long[])m_BaseAmounts.Clone();
        public long[] FinalAmounts => (long[])m_FinalAmounts.Clone();
        public int[] HeroBonuses => (int[])m_HeroBonuses.Clone();
        public int ShapeBonus { get; }
        public int ClueBonus { get; }
        public int PrivilegeBonus { get; }
        public int AppliedBonus { get; }
        public int BonusCap { get; }
        public RegionSurveyRoundMode RoundMode { get; }
        private RegionSurveyRewardSnapshot(int[] ids,long[] baseAmounts,long[] finals,int[] heroes,int shape,int clue,int privilege,int applied,int cap,RegionSurveyRoundMode round)
        { m_ItemIds=(int[])ids.Clone(); m_BaseAmounts=(long[])baseAmounts.Clone(); m_FinalAmounts=(long[])finals.Clone(); m_HeroBonuses=(int[])heroes.Clone(); ShapeBonus=shape;ClueBonus=clue;PrivilegeBonus=privilege;AppliedBonus=applied;BonusCap=cap;RoundMode=round; }
        public static RegionSurveyRewardSnapshot Calculate(int[] itemIds,long[] baseAmounts,int[] heroBonuses,int shapeBonus,int clueBonus,int privilegeBonus,int bonusCap,RegionSurveyRoundMode roundMode)
        {
            if (itemIds == null || baseAmounts == null || itemIds.Length == 0 || itemIds.Length != baseAmounts.Length) { Log.Error("区域调查奖励 ID 与数量必须非空且一一对应。"); return null; }
            if (heroBonuses == null || heroBonuses.Length != 4) { Log.Error("区域调查必须提供四名英雄的加成。"); return null; }
            if (shapeBonus < 0 || clueBonus < 0 || privilegeBonus < 0 || bonusCap < 0) { Log.Error("区域调查加成与上限不能为负数。"); return null; }
            if (roundMode != RegionSurveyRoundMode.Floor && roundMode != RegionSurveyRoundMode.Ceiling && roundMode != RegionSurveyRoundMode.NearestAwayFromZero) { Log.Error("必须明确配置奖励取整方式。"); return null; }
            // Summed as long so that several large int bonuses cannot overflow before the cap. The
            // result is then bounded by the int cap, so it fits in int.
            long total = shapeBonus + (long)clueBonus + privilegeBonus;
            foreach (int heroBonus in heroBonuses) { if (heroBonus < 0) { Log.Error("区域调查参数无效：heroBonuses"); return null; } total += heroBonus; }
            int appliedBonus = (int)Math.Min(total, bonusCap);
            long[] finals=new long[itemIds.Length]; var seen=new HashSet<int>();
            for(int i=0;i<itemIds.Length;i++)
            {
                // Each id and amount must be positive, and each id may appear only once because
                // the HashSet rejects a repeat.
                if(itemIds[i]<=0||baseAmounts[i]<=0||!seen.Add(itemIds[i])){Log.Error("奖励必须为正数且同一物品应先合并为一项。");return null;}
                // Computed in decimal. For example, base 15 with an applied bonus of 2500 gives
                // 15*12500/10000 = 18.75. Floor makes that 18, while Ceiling and
                // NearestAwayFromZero make it 19; a value of 4.5 would round to 5.
                decimal scaled=(decimal)baseAmounts[i]*(PercentScale+(decimal)appliedBonus)/PercentScale;
                decimal rounded=roundMode==RegionSurveyRoundMode.Ceiling?Math.Ceiling(scaled):roundMode==RegionSurveyRoundMode.Floor?Math.Floor(scaled):Math.Round(scaled,0,MidpointRounding.AwayFromZero);
                if(rounded>long.MaxValue){Log.Error("区域调查奖励数量溢出。");return null;}
                finals[i]=(long)rounded;
            }
            return new RegionSurveyRewardSnapshot(itemIds,baseAmounts,finals,heroBonuses,shapeBonus,clueBonus,privilegeBonus,appliedBonus,bonusCap,roundMode);
        }
        /// <summary>
        /// The privilege bonus is written under the key "vip".
        /// </summary>
        public DData ToData()=>new DData("items",ItemIds,"base",BaseAmounts,"final",FinalAmounts,"heroes",HeroBonuses,"shape",ShapeBonus,"clue",ClueBonus,"vip",PrivilegeBonus,"applied",AppliedBonus,"cap",BonusCap,"round",(int)RoundMode);
        public static RegionSurveyRewardSnapshot FromData(DData data)
        {
            if(data==null){Log.Error("区域调查参数无效：data");return null;}
            foreach(var key in new[]{"items","base","final","heroes","shape","clue","vip","applied","cap","round"}) if(!data.ContainsKey(key)){Log.Error("区域调查奖励快照缺少字段："+key);return null;}
            // Recomputes the snapshot from the stored inputs, so the cap and rounding rules are
            // applied again.
            var snapshot=Calculate(data.QueryIntArray("items",false),data.QueryLongArray("base",false),data.QueryIntArray("heroes",false),data.QueryInt("shape",0),data.QueryInt("clue",0),data.QueryInt("vip",0),data.QueryInt("cap",0),(RegionSurveyRoundMode)data.QueryInt("round",0));
            if(snapshot==null)return null;
            // The stored finals and applied bonus must equal the recomputed values exactly; any
            // difference returns null and blocks settlement.
            var finals=data.QueryLongArray("final",false); if(finals==null||finals.Length!=snapshot.m_FinalAmounts.Length||snapshot.AppliedBonus!=data.QueryInt("applied",0)){Log.Error("区域调查奖励快照不完整，禁止结算。");return null;}
            for(int i=0;i<finals.Length;i++) if(finals[i]!=snapshot.m_FinalAmounts[i]){Log.Error("区域调查奖励快照校验失败，禁止结算。");return null;}
            return snapshot;
        }
    }
}

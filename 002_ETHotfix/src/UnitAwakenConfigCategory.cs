/*
 * Answers awaken questions from rows keyed by awaken level: row n holds the requirements for
 * reaching level n, so each check looks up the current level plus one. CanToAwaken combines the
 * quality test of CanAwaken with the hero and item costs of that row, and GetBackStone maps a
 * level to a stone amount through two parallel CommonConfig arrays.
 */
using System.Collections.Generic;
using System;
using ETModel;

namespace ETHotfix
{
    [Config]
    public class UnitAwakenConfigCategory : ACategory<UnitAwakenConfig>
    {
        protected override void OnInitialized()
        {
            base.OnInitialized();
        }

        /// <summary>
        /// Awaken level 2 looks up row 3; the result is false when no such row exists, otherwise
        /// the hero's quality must be at least that row's Quality.
        /// </summary>
        public bool CanAwaken(int awakenLevel, int quality)
        {
            var data = Get(awakenLevel + 1);
            if(data != null)
            {
                return quality.IsQualityGreaterOrEqual(data.Quality);
            }
            return false;
        }

        public int GetBackStone(int awakenLevel)
        {
            if (awakenLevel == 0)
            {
                return 0;
            }

            // Takes the first AwakenBackLevel threshold at or above the level and returns the
            // stone at the same index: with thresholds {3, 6} and stones {10, 20}, level 4 gives
            // 20, and level 7, past every threshold, gives 0.
            for (int i = 0; i < CommonConfig.AwakenBackLevel.Length; i++)
            {
                if (awakenLevel <= CommonConfig.AwakenBackLevel[i])
                {
                    return CommonConfig.AwakenBackStone[i];
                }
            }
            return 0;
        }

        /// <summary>
        /// 是否能觉醒
        /// </summary>
        /// <param name="ens">要觉醒的英雄</param>
        public bool CanToAwaken(Player player, UnitEns ens)
        {
            var data = Get(ens.Awaken + 1);
            if (data == null)
            {
                return false;
            }
            //品质及突破等级不满足条件
            if (!CanAwaken(ens.Awaken, ens.Quality))
            {
                return false;
            }
            //是否需要英雄
            if (data.NeedHero != 0)
            {
                //判断是否有相同的英雄
                var consumeHero = player.UnitContainer.GetAwakenConsumeHero(ens.UnitId, ens.IID, data.HeroQuality);
                if (consumeHero == null)
                {
                    return false;
                }
            }
            // Collects the costs by item id, keeping only slots with a positive id; the loop then
            // skips zero amounts and fails on the first item the player holds fewer of than
            // required.
            Dictionary<int, int> items = new Dictionary<int, int>();
            if (data.Item1 > 0)
            {
                items.Add(data.Item1, data.ItemValue1);
            }
            if (data.Item2 > 0)
            {
                items.Add(data.Item2, data.ItemValue2);
            }
            if (data.Item3 > 0)
            {
                items.Add(data.Item3, data.ItemValue3);
            }
            if (data.Item4 > 0)
            {
                items.Add(data.Item4, data.ItemValue4);
            }
            foreach (var item in items)
            {
                if(item.Key != 0 && item.Value != 0)
                {
                    var type = ItemConfigCategory.Instance.GetItemType(item.Key);
                    var num = player.GetItemNumByType(type, item.Key);
                    bool mark = num >= item.Value;
                    if (!mark)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public static UnitAwakenConfigCategory Instance;

		public override Type ConfigType => typeof(UnitAwakenConfig);

		public override string ConfigFile => "Unit/UnitAwakenConfig";

		public override void EndInit()
		{
            base.EndInit();
            Instance = this;
        }
	}
}

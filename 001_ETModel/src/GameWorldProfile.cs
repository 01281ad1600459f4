/*
 * Server object stored under data key "p1" whose properties map to inner keys "p1" to "p6". The
 * scalar values read with a default of 0 and are written through the compare-set helpers with that
 * same default. The long list and the int array are written directly with Set, with no default
 * comparison.
 */
using System.Collections.Generic;


namespace ETModel
{
    // 游戏自定义
    public class GameWorldProfile : AServerObject
    {
        public override string DataKey => "p1";

        public long OpenTime
        {
            get => GetLong("p1", 0);
            set => CompareSetLong("p1", value, 0);
        }

        public List<long> LadderTopPlayer
        {
            get => GetLongList("p2");
            set => Set("p2", value);
        }

        /// <summary>
        /// 单人通关推图最高
        /// </summary>
        public int TrialTowerSingle
        {
            get => GetInt("p3", 0);
            set => CompareSetInt("p3", value, 0);
        }

        /// <summary>
        /// 总通关推图最高
        /// </summary>
        public int TrialTowerAll
        {
            get => GetInt("p4", 0);
            set => CompareSetInt("p4", value, 0);
        }

        /// <summary>
        /// 区域历练开始时间
        /// </summary>
        public long AreaTrainTime
        {
            get => GetLong("p5", 0);
            set => CompareSetLong("p5", value, 0);
        }

        /// <summary>
        /// 区域历练等级
        /// </summary>
        public int[] AreaTrainLevel
        {
            get => GetIntArray("p6");
            set => Set("p6", value);
        }



        public GameWorldProfile(DDomain domain, DData db = null) : base(domain, db, false) 
        {
            
        }

    }
}

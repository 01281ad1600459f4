/*
 * Holds one reward board entry: config and sub-item ids, state, start and finish times, finish
 * type and dispatched hero ids, each under a short key. Its IID is derived from the entity index.
 */
namespace ETModel
{
    /// <summary>
    /// 奖励看板数据
    /// </summary>
    public class RewardBoardEns : IRoleEntity
    {
        /// <summary>
        /// IID is assigned only in OnCreated, from Index through RadixHelper.UID; nothing here
        /// writes it to the stored data.
        /// </summary>
        public long IID
        {
            get;
            protected set;
        }
        /// <summary>
        /// 配置ID
        /// </summary>
        public int ConfigID
        {
            get { return GetInt("cfg"); }
            set { SetInt("cfg", value); }
        }
        /// <summary>
        /// 子项配置ID
        /// </summary>
        public int DescID
        {
            get { return GetInt("id"); }
            set { SetInt("id", value); }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int State
        {
            get { return GetInt("s"); }
            set { SetInt("s", value); }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public int FinishTime
        {
            // FinishTime and StartTime are int values under "et" and "st", unlike the long times
            // kept by Theme and RegionSurveyTaskData.
            get { return GetInt("et"); }
            set { SetInt("et", value); }
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        public int StartTime
        {
            get { return GetInt("st"); }
            set { SetInt("st", value); }
        }
        /// <summary>
        /// 释放方式
        /// </summary>
        public int FinishType
        {
            get { return GetInt("t"); }
            set { SetInt("t", value); }
        }
        /// <summary>
        /// 派遣英雄
        /// </summary>
        public long[] Units
        {
            get { return GetLongArray("us"); }
            set { Set("us", value); }
        }

        /// <summary>
        /// This constructor always passes true as the dirty flag, unlike RelicEns and ShapeEns,
        /// which take the flag from the caller.
        /// </summary>
        public RewardBoardEns(DContainer container, string index, DData db) : base(container, index, db, true)
        {
        }

        protected override void OnCreated()
        {
            IID = RadixHelper.UID(Index);
        }
    }
}

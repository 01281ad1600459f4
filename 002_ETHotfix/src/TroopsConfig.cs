using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// One monster row of a troop group. Rows share Group and are further split by Wave.
    /// </summary>
    public class TroopsConfig : IConfig
    {
        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Only clones map UnitID here. Rows read from the table are mapped by
            // TroopsConfigCategory.OnInitialized.
            if (m_IsClone)
            {
                NormalizeChannelPartId();
            }
        }

        internal void NormalizeChannelPartId()
        {
            // Rows with IsTeam set keep their UnitID unchanged. Only the other rows go through
            // UnitConfigCategory.GetChannelPartId.
            if (!IsTeam)
            {
                UnitID = UnitConfigCategory.GetChannelPartId(UnitID);
            }
        }

        #region 属性
        /// <summary>
        /// 怪物组
        /// </summary>
        public virtual int Group { get; protected set; }

        /// <summary>
        /// 子怪ID
        /// </summary>
        public virtual int UnitID { get; protected set; }

        /// <summary>
        /// 怪物等级
        /// </summary>
        public virtual int Level { get; protected set; }

        /// <summary>
        /// 怪物队伍显示等级
        /// </summary>
        public virtual int ShowLv { get; protected set; }

        /// <summary>
        /// 怪物数量
        /// </summary>
        public virtual int Num { get; protected set; }

        /// <summary>
        /// 怪物波次
        /// </summary>
        public virtual int Wave { get; protected set; }

        /// <summary>
        /// 怪物波次间隔
        /// </summary>
        public virtual float[] Delay { get; protected set; }

        /// <summary>
        /// 是否是怪物队伍
        /// </summary>
        public virtual bool IsTeam { get; protected set; }

        /// <summary>
        /// 怪物出生类型
        /// </summary>
        public virtual int BirthType { get; protected set; }

        /// <summary>
        /// 怪物出生位置
        /// </summary>
        public virtual int[] BirthPos { get; protected set; }

        /// <summary>
        /// 怪物阵眼
        /// </summary>
        public virtual int Site { get; protected set; }

        /// <summary>
        /// 其他额外属性
        /// </summary>
        public virtual DData Other { get; protected set; }
        #endregion
    }
}

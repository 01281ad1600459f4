/*
 * Records one tactic dispatch on a secret map node: tactic config, hero list, start and end times
 * and a completion flag. Chapter, map and node are decoded from IID with the SecretMapNodeEns
 * layout.
 */
namespace ETModel
{
    public class SecretMapAssignEns : IRoleEntity
    {
        /// <summary>
        /// FragmentID
        /// </summary>
        public long IID
        {
            get;
            private set;
        }

        /// <summary>
        /// 战术配置
        /// </summary>
        public int Config
        {
            get { return GetInt("cfg"); }
            set { SetInt("cfg", value); }
        }

        /// <summary>
        /// 战术英雄
        /// </summary>
        public long[] List
        {
            get { return GetLongArray("ls"); }
            set { Set("ls", value); }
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
        /// 结束时间
        /// </summary>
        public int EndTime
        {
            get { return GetInt("et"); }
            set { SetInt("et", value); }
        }

        /// <summary>
        /// 是否已完成
        /// </summary>
        public bool IsComplete
        {
            get { return GetBoolean("isc"); }
            set { SetBoolean("isc", value); }
        }

        /// <summary>
        /// These decode IID with SecretMapNodeEns's packing, so they give meaningful values only
        /// when IID follows the GetIID layout.
        /// </summary>
        public int Chapter => SecretMapNodeEns.GetChapter(IID);

        public int Map => SecretMapNodeEns.GetMap(IID);

        public int Node => SecretMapNodeEns.GetNode(IID);

        public SecretMapAssignEns(DContainer container, string index, DData db) : base(container, index, db, true)
        {
        }

        protected override void OnCreated()
        {
            // IID is derived from Index only when the stored "IID" long is not positive; IID
            // itself is never written to storage in this class.
            if (this.GetLong("IID", 0) <= 0)
            {
                IID = RadixHelper.UID(Index);
            }
        }
    }
}

/*
 * Stores one maze node's type, state, team index and battle level under short data keys, and keeps
 * per-index shop purchase flags in the same data. Nodes are always constructed with isDirty true.
 */
namespace ETModel
{
    /** 迷宫层数数据 */
    public class MazeNodeEns : IRoleEntity
    {
        /** 节点类型 */
        public int NodeType
        {
            get { return GetInt("t"); }
            set { SetInt("t", value); }
        }

        /** 节点状态 */
        public int NodeState
        {
            get { return GetInt("s"); }
            set { SetInt("s", value); }
        }

        /** 队伍索引 */
        public string TeamIndex
        {
            get { return GetString("teamIndex"); }
            set { SetString("teamIndex", value); }
        }

        /** 对战关卡 */
        public int BattleLevel
        {
            get { return GetInt("bl"); }
            set { SetInt("bl", value); }
        }

        /// <summary>
        /// Both flag methods delegate to one static BitFlagValue32 shared by every node. They pass
        /// this node, so each flag is read or written on this node's own data.
        /// </summary>
        public void SetShopFlag(int index, bool isBuy = true)
        {
            s_ShopFlag.Set(this, index, isBuy);
        }

        public bool CheckShopFlag(int index)
        {
            return s_ShopFlag.Check(this, index);
        }

        

        static readonly BitFlagValue32 s_ShopFlag = new BitFlagValue32("0a", 1);
        
        public MazeNodeEns(DContainer container, string index, DData db) : base(container, index, db, true)
        {
        }
    }
}

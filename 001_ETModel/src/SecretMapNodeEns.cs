/*
 * Stores a secret map node's state, config, prefab, layer and cool time, and provides the packing
 * of chapter, map and node into one long id. A node counts as done when its state equals Done
 * (99).
 */
namespace ETModel
{
    public class SecretMapNodeEns : IRoleEntity
    {
        /// <summary>
        /// 节点已完成
        /// </summary>
        public const int Done = 99;

        /// <summary>
        /// 唯一ID
        /// </summary>
        public long IID
        {
            get;
            private set;
        }

        /// <summary>
        /// 节点状态
        /// </summary>
        public int State
        {
            get { return GetInt("st"); }
            set { SetInt("st", value); }
        }

        /// <summary>
        /// 是否已完成
        /// </summary>
        public bool IsDone => State == Done;

        /// <summary>
        /// 节点配置
        /// </summary>
        public int Config
        {
            get { return GetInt("cfg"); }
            set { SetInt("cfg", value); }
        }

        /// <summary>
        /// 节点预制体
        /// </summary>
        public string Prefab
        {
            get { return GetString("p"); }
            set { SetString("p", value); }
        }

        /// <summary>
        /// 节点层数
        /// </summary>
        public int Layer
        {
            get { return GetInt("l"); }
            set { SetInt("l", value); }
        }

        /// <summary>
        /// 节点冷却时间
        /// </summary>
        public int CoolTime
        {
            get { return GetInt("ct"); }
            set { SetInt("ct", value); }
        }

        public int Chapter => GetChapter(IID);

        public int Map => GetMap(IID);

        /// <summary>
        /// Setting done writes Done. Clearing removes the "st" key only when the state is currently
        /// Done, so other state values are left alone. Passing the current value does nothing.
        /// </summary>
        public void SetDone(bool isDone)
        {
            if (IsDone == isDone)
            {
                return;
            }

            if (isDone)
            {
                State = Done;
            }
            else if (State == Done)
            {
                Remove("st");
            }
        }

        public SecretMapNodeEns(DContainer container, string index, DData db) : base(container, index, db, true)
        {
        }

        protected override void OnCreated()
        {
            if (this.GetLong("IID", 0) <= 0)
            {
                IID = RadixHelper.UID(Index);
            }
        }

        /// <summary>
        /// Packs as ((chapter * 1000) + map) * 100000000 + node, so chapter 3, map 12 and node 45
        /// give 301200000045. Map must stay below 1000 and node below 100000000, or the fields
        /// spill into each other.
        /// </summary>
        public static long GetIID(int chapter, int map, int node)
        {
            return ((chapter * 1000) + map) * 100000000L + node;
        }

        public static int GetChapter(long iid)
        {
            // Dividing by 10^11 drops map and node: 301200000045 gives 3.
            return (int)(iid / 100000000000L);
        }

        public static int GetMap(long iid)
        {
            // 301200000045 / 100000000 = 3012, and 3012 % 1000 = 12.
            return (int)((iid / 100000000L) % 1000);
        }

        public static int GetNode(long iid)
        {
            // Takes the low eight digits: 301200000045 gives 45.
            return (int)(iid % 100000000);
        }

        public static int GetChapterMap(long iid)
        {
            // Returns chapter and map together, for example 3012 from 301200000045.
            return (int)(iid / 100000000L);
        }
    }
}

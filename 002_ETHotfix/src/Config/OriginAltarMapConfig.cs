using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 起源圣坛地图: one row per map node (Id = the node key), its node type (OriginAltarNodeConfig).
    /// </summary>
    [Config(-1073741568)]
    public class OriginAltarMapConfigCategory : ACategory<OriginAltarMapConfig>
    {
        public static OriginAltarMapConfigCategory Instance;

        public override Type ConfigType => typeof(OriginAltarMapConfig);

        public override string ConfigFile => "OriginAltar/OriginAltarMapConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        /// <summary>
        /// The node type of a map node key; 0 when the map has no such node.
        /// </summary>
        public int GetMapNodeType(int key)
        {
            return Get(key)?.NodeType ?? 0;
        }
    }

    public class OriginAltarMapConfig : IConfig
    {
        protected int m_NodeType;

        public int NodeType
        {
            get { Initialize(); return m_NodeType; }
            protected set { m_NodeType = value; }
        }

        public OriginAltarMapConfig()
        {
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_NodeType = QueryInt("NodeType");
        }
    }
}

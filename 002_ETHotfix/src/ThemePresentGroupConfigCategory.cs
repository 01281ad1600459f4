/*
 * Loads present-group rows and indexes them by their Group value, so callers can fetch a whole
 * group or one entry by position. OnInitialized builds the index from the loaded rows, and EndInit
 * then publishes the category through the static Instance. Each row reads its columns lazily on
 * the first property access.
 */
using ETModel;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigCategoryType.Theme)]
    public class ThemePresentGroupConfigCategory : ACategory<ThemePresentGroupConfig>
    {
        /// <summary>
        /// Each list keeps the order in which dict enumerated the rows, and GetConfig's position
        /// refers to that order.
        /// </summary>
        private Dictionary<int,List<ThemePresentGroupConfig>> m_Groups;

        public static ThemePresentGroupConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();

            m_Groups = new Dictionary<int, List<ThemePresentGroupConfig>>();
            
            dict.Foreach((key, val) =>
            {
                if (!m_Groups.ContainsKey(val.Group))
                {
                    m_Groups.Add(val.Group, new List<ThemePresentGroupConfig>());
                }
                m_Groups[val.Group].Add(val);
            });
        }

        /// <summary>
        /// Returns the shared list itself, not a copy, or null for an unknown group.
        /// </summary>
        public List<ThemePresentGroupConfig> GetConfigs(int group)
        {
            if (m_Groups.TryGetValue(group, out var configs))
            {
                return configs;
            }

            return null;
        }
        
        /// <summary>
        /// Null when the group is unknown or no is at least the group's count; with three entries,
        /// no 3 gives null and no 2 gives the last one.
        /// </summary>
        public ThemePresentGroupConfig GetConfig(int group, int no)
        {
            if (m_Groups.TryGetValue(group, out var configs))
            {
                if (configs.Count <= no)
                {
                    return null;
                } 
                return configs[no];
            }

            return null;
        }

        public override Type ConfigType { get => typeof(ThemePresentGroupConfig); }
        public override string ConfigFile { get => "Theme/ThemePresentGroupConfig"; }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class ThemePresentGroupConfig : IConfig
    {
        protected int m_Group;
        protected int m_ItemId;
        protected int m_Num;

        /// <summary>
        /// 组ID
        /// </summary>
        public int Group
        {
            get { Initialize(); return m_Group; }
            protected set { m_Group = value; }
        }
        
        /// <summary>
        /// 物品ID
        /// </summary>
        public int ItemId
        {
            get { Initialize(); return m_ItemId; }
            protected set { m_ItemId = value; }
        }
        
        /// <summary>
        /// 数量
        /// </summary>
        public int Num
        {
            get { Initialize(); return m_Num; }
            protected set { m_Num = value; }
        }
        
		public ThemePresentGroupConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Later calls return false without reading again once m_Initialized is set; the fields are
		/// filled before base.Initialize runs.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Group = QueryInt("Group");
            m_ItemId = QueryInt("ItemId");
            m_Num = QueryInt("Num");
        }
    }
}

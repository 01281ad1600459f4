/*
 * Loads question-pool rows and indexes them first by Group and then by Index, serving single
 * questions, whole groups, index lists and per-group counts. OnInitialized builds the nested
 * index, EndInit publishes the category through Instance, and each question reads its columns
 * lazily when a property is first touched. GetOption maps option numbers 1 to 4 onto the four
 * option columns, matching the 1-based Answer.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigCategoryType.Theme)]
    public class ThemeQuestionPoolConfigCategory : ACategory<ThemeQuestionPoolConfig>
    {
        /// <summary>
        /// The outer key is Group, and the inner key is Index within that group.
        /// </summary>
        private Dictionary<int, Dictionary<int, ThemeQuestionPoolConfig>> m_Groups;

        public static ThemeQuestionPoolConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();

            m_Groups = new Dictionary<int, Dictionary<int, ThemeQuestionPoolConfig>>();
            foreach (var pair in dict.Values)
            {
                if (!m_Groups.TryGetValue(pair.Group, out var pools))
                {
                    pools = new Dictionary<int, ThemeQuestionPoolConfig>();
                    m_Groups.Add(pair.Group, pools);
                }

                // Dictionary.Add throws if two rows share an Index inside the same group, so such
                // data makes the load fail.
                pools.Add(pair.Index, pair);
            }
        }

        public ThemeQuestionPoolConfig GetConfig(int group, int index)
        {
            return m_Groups.Get(group, index);
        }

        /// <summary>
        /// Returns how many questions the group holds, not the largest Index value, and 0 for an
        /// unknown group; a group holding Index 1, 2 and 5 gives 3.
        /// </summary>
        public int GetMaxIndex(int group)
        {
            if (!m_Groups.TryGetValue(group, out var pools))
            {
                return 0;
            }

            return pools.Count;
        }

        /// <summary>
        /// Builds a fresh list on each call, so callers may change it without touching the index.
        /// </summary>
        public List<int> GetGroups()
        {
            return m_Groups.Keys.ToList();
        }

        /// <summary>
        /// Copies the group's questions into a new list in the inner dictionary's enumeration
        /// order; returns null for an unknown group.
        /// </summary>
        public List<ThemeQuestionPoolConfig> GetConfigs(int group)
        {
            if (!m_Groups.TryGetValue(group, out var pools))
            {
                return null;
            }

            return pools.Values.ToList();
        }

        /// <summary>
        /// Collects the Index of every question in the group, returning null rather than an empty
        /// list when the group is unknown.
        /// </summary>
        public List<int> GetGroupKeys(int group)
        {
            if (!m_Groups.TryGetValue(group, out var pools))
            {
                return null;
            }

            List<int> rets = new List<int>();
            foreach (var pool in pools.Values)
            {
                rets.Add(pool.Index);
            }

            return rets;
        }

        public override Type ConfigType { get => typeof(ThemeQuestionPoolConfig); }
        public override string ConfigFile { get => "Theme/ThemeQuestionPoolConfig"; }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class ThemeQuestionPoolConfig : IConfig
    {
        protected int m_Group;
        protected int m_Index;
        protected string m_Question;
        protected int m_Answer;
        protected string m_Option_1;
        protected string m_Option_2;
        protected string m_Option_3;
        protected string m_Option_4;

        /// <summary>
        /// Any number outside 1 to 4, including 0, yields an empty string rather than null.
        /// </summary>
        public string GetOption(int index)
        {
            if (index == 1) return Option_1;
            if (index == 2) return Option_2;
            if (index == 3) return Option_3;
            if (index == 4) return Option_4;
            return string.Empty;
        }
        
        /// <summary>
        /// 活动组
        /// </summary>
        public int Group
        {
            get { Initialize(); return m_Group; }
            protected set { m_Group = value; }
        }
        
        /// <summary>
        /// 序号
        /// </summary>
        public int Index
        {
            get { Initialize(); return m_Index; }
            protected set { m_Index = value; }
        }
        
        /// <summary>
        /// 问题
        /// </summary>
        public string Question
        {
            get { Initialize(); return m_Question; }
            protected set { m_Question = value; }
        }
        
        /// <summary>
        /// 答案 从 1 开始
        /// </summary>
        public int Answer
        {
            get { Initialize(); return m_Answer; }
            protected set { m_Answer = value; }
        }
        
        /// <summary>
        /// 选项1
        /// </summary>
        public string Option_1
        {
            get { Initialize(); return m_Option_1; }
            protected set { m_Option_1 = value; }
        }
        
        /// <summary>
        /// 选项2
        /// </summary>
        public string Option_2
        {
            get { Initialize(); return m_Option_2; }
            protected set { m_Option_2 = value; }
        }
        
        /// <summary>
        /// 选项3
        /// </summary>
        public string Option_3
        {
            get { Initialize(); return m_Option_3; }
            protected set { m_Option_3 = value; }
        }
        
        /// <summary>
        /// 选项4
        /// </summary>
        public string Option_4
        {
            get { Initialize(); return m_Option_4; }
            protected set { m_Option_4 = value; }
        }
		
		public ThemeQuestionPoolConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// The first property read triggers the column reads, and later calls return false once
		/// m_Initialized is set.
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
            m_Index = QueryInt("Index");
            m_Question = QueryString("Question");
            m_Answer = QueryInt("Answer");
            m_Option_1 = QueryString("Option_1");
            m_Option_2 = QueryString("Option_2");
            m_Option_3 = QueryString("Option_3");
            m_Option_4 = QueryString("Option_4");
        }
    }
}

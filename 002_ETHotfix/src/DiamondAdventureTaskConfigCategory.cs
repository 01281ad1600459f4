/*
 * Loads the diamond adventure task rows, groups them by TaskType and sorts each group by Level.
 * For each group, GetConfigs then takes the row one Level above the value the given
 * DiamondAdventure reports through GetTaskRewardValue. It also takes any row it passes on the way
 * whose Level equals the group's size. Each DiamondAdventureTaskConfig row fills its twelve fields
 * from named columns on the first getter call.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
	public class DiamondAdventureTaskConfigCategory : ACategory<DiamondAdventureTaskConfig>
	{
		/// <summary>
		/// Maps each TaskType to its rows. Every list holds at least one row because a list is
		/// created only when a row is added, which is what makes list[0] in GetConfigs valid.
		/// </summary>
		private Dictionary<int, List<DiamondAdventureTaskConfig>> m_Dictionary;
        public static DiamondAdventureTaskConfigCategory Instance;

        protected override void OnInitialized()
        {
	        base.OnInitialized();

	        m_Dictionary = new Dictionary<int, List<DiamondAdventureTaskConfig>>();
	        dict.Foreach((key, value) =>
	        {
		        if (!m_Dictionary.ContainsKey(value.TaskType))
		        {
			        m_Dictionary.Add(value.TaskType, new List<DiamondAdventureTaskConfig>());
		        }
		        m_Dictionary[value.TaskType].Add(value);
	        });
	        
	        // Sorting runs once, after all rows are grouped, so GetConfigs scans each group in
	        // sorted order.
	        foreach (var list in m_Dictionary.Values)
	        {
		        SortHelper.SortQ(list, GetSort, true);
	        }
        }

        /// <summary>
        /// The sort key is built from Level alone, using SortHelper's REVERSE_BIT setting, so rows
        /// in a group with equal Level get equal keys.
        /// </summary>
        private ulong GetSort(DiamondAdventureTaskConfig config)
        {
	        ulong sortValue = 0;
	        SortHelper.SetSortValueBits(ref sortValue, SortHelper.REVERSE_BIT, SortHelper.AVAILABLE_BITS, config.Level); //解锁等级
	        return sortValue;
        }

        public List<DiamondAdventureTaskConfig> GetConfigs(DiamondAdventure adventure)
        {
	        List<DiamondAdventureTaskConfig> configs = new List<DiamondAdventureTaskConfig>();
	        foreach (var list in m_Dictionary.Values)
	        {
		        // All rows in a list share one TaskType, so the first row stands for the whole
		        // group.
		        int maxLevel = adventure.GetTaskRewardValue(list[0].TaskType);
		        foreach (var config in list)
		        {
			        // With Levels 1 to 5 and maxLevel 2, the Level 3 row matches here and the scan
			        // of that group stops. With maxLevel 5 no row has Level 6, so nothing matches
			        // here.
			        if (config.Level - 1 == maxLevel)
			        {
				        configs.Add(config);
				        break;
			        }

			        // A Level equal to the group's count is the top level only when Levels run 1
			        // to N without gaps. In the maxLevel 5 example the Level 5 row is added here,
			        // and the scan goes on after this add.
			        if (config.Level == list.Count)
			        {
				        configs.Add(config);
			        }
		        }
	        }

	        // A new list is built on each call, and a group contributes nothing when no row meets
	        // either test.
	        return configs;
        }

        public override Type ConfigType => typeof(DiamondAdventureTaskConfig);

		public override string ConfigFile => "DiamondAdventureTaskConfig";

        public override void EndInit()
        {
	        base.EndInit();
	        // Instance stays null until EndInit runs.
	        Instance = this;
        }
    }
	
	/// <summary>
	/// Task row with the same lazy loading as the data rows: the first getter call reads all
	/// columns while m_Initialized is false, and any protected set made before that is overwritten.
	/// </summary>
	public class DiamondAdventureTaskConfig : ETModel.IConfig
	{
        protected int m_Level;
        protected int m_TaskType;
        protected int m_NeedValue;
        protected ETModel.ItemType m_BonusType1;
        protected int m_BonusNum1;
        protected int m_BonusId1;
        protected ETModel.ItemType m_BonusType2;
        protected int m_BonusNum2;
        protected int m_BonusId2;
        protected ETModel.ItemType m_BonusType3;
        protected int m_BonusNum3;
        protected int m_BonusId3;
        public int Level
        {
            get
            { 
                Initialize();
                return this.m_Level;

            }
            protected set
            {
                this.m_Level = value;
            }
        }
        public int TaskType
        {
            get
            { 
                Initialize();
                return this.m_TaskType;

            }
            protected set
            {
                this.m_TaskType = value;
            }
        }
        public int NeedValue
        {
            get
            { 
                Initialize();
                return this.m_NeedValue;

            }
            protected set
            {
                this.m_NeedValue = value;
            }
        }
        public ETModel.ItemType BonusType1
        {
            get
            { 
                Initialize();
                return this.m_BonusType1;

            }
            protected set
            {
                this.m_BonusType1 = value;
            }
        }
        public int BonusNum1
        {
            get
            { 
                Initialize();
                return this.m_BonusNum1;

            }
            protected set
            {
                this.m_BonusNum1 = value;
            }
        }
        public int BonusId1
        {
            get
            { 
                Initialize();
                return this.m_BonusId1;

            }
            protected set
            {
                this.m_BonusId1 = value;
            }
        }
        public ETModel.ItemType BonusType2
        {
            get
            { 
                Initialize();
                return this.m_BonusType2;

            }
            protected set
            {
                this.m_BonusType2 = value;
            }
        }
        public int BonusNum2
        {
            get
            { 
                Initialize();
                return this.m_BonusNum2;

            }
            protected set
            {
                this.m_BonusNum2 = value;
            }
        }
        public int BonusId2
        {
            get
            { 
                Initialize();
                return this.m_BonusId2;

            }
            protected set
            {
                this.m_BonusId2 = value;
            }
        }
        public ETModel.ItemType BonusType3
        {
            get
            { 
                Initialize();
                return this.m_BonusType3;

            }
            protected set
            {
                this.m_BonusType3 = value;
            }
        }
        public int BonusNum3
        {
            get
            { 
                Initialize();
                return this.m_BonusNum3;

            }
            protected set
            {
                this.m_BonusNum3 = value;
            }
        }
        public int BonusId3
        {
            get
            { 
                Initialize();
                return this.m_BonusId3;

            }
            protected set
            {
                this.m_BonusId3 = value;
            }
        }
        /// <summary>
        /// m_HasBonus is inherited, and this class only sets it to true.
        /// </summary>
        public DiamondAdventureTaskConfig()
        {
            this.m_HasBonus = true;
            
        }
        /// <summary>
        /// Returns false and reloads nothing once m_Initialized is true.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Columns are matched by these literal names, so renaming a column in the data means
            // renaming it here too.
            this.m_Level = this.QueryInt(@"Level");
            this.m_TaskType = this.QueryInt(@"TaskType");
            this.m_NeedValue = this.QueryInt(@"NeedValue");
            this.m_BonusType1 = this.QueryEnum<ETModel.ItemType>(@"BonusType1");
            this.m_BonusNum1 = this.QueryInt(@"BonusNum1");
            this.m_BonusId1 = this.QueryInt(@"BonusId1");
            this.m_BonusType2 = this.QueryEnum<ETModel.ItemType>(@"BonusType2");
            this.m_BonusNum2 = this.QueryInt(@"BonusNum2");
            this.m_BonusId2 = this.QueryInt(@"BonusId2");
            this.m_BonusType3 = this.QueryEnum<ETModel.ItemType>(@"BonusType3");
            this.m_BonusNum3 = this.QueryInt(@"BonusNum3");
            this.m_BonusId3 = this.QueryInt(@"BonusId3");
        }
    }
}

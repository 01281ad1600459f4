/*
 * Loads the diamond adventure data rows and indexes them by Level. During initialization the
 * category walks every row and buckets it into a list per Level; reading Level goes through the
 * row's lazy getter, so this loads each row's columns. GetConfigs returns a whole level from that
 * index, and GetConfig searches one level for an Index. Each DiamondAdventureDataConfig fills all
 * of its fields from named columns on the first getter call. DiamondWheelGroup is a separate
 * holder that collects id, amount and rate entries under one group id.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
	public class DiamondAdventureDataConfigCategory : ACategory<DiamondAdventureDataConfig>
	{
		/// <summary>
		/// Maps each Level to its rows in the order dict.Foreach visits them. It is null until
		/// OnInitialized runs, and both lookups throw a NullReferenceException before then.
		/// </summary>
		private Dictionary<int, List<DiamondAdventureDataConfig>> m_Dictionary;
        /// <summary>
        /// Set in EndInit, so it stays null until EndInit runs.
        /// </summary>
        public static DiamondAdventureDataConfigCategory Instance;

        protected override void OnInitialized()
        {
	        base.OnInitialized();

	        m_Dictionary = new Dictionary<int, List<DiamondAdventureDataConfig>>();
	        dict.Foreach((key, value) =>
	        {
		        // The first row seen for a Level creates that Level's list, and later rows with
		        // the same Level are appended to it.
		        if (!m_Dictionary.ContainsKey(value.Level))
		        {
			        m_Dictionary.Add(value.Level, new List<DiamondAdventureDataConfig>());
		        }
		        m_Dictionary[value.Level].Add(value);
	        });
        }

        /// <summary>
        /// Returns the indexed list itself rather than a copy, so a caller that changes it changes
        /// what later calls see; an unknown level gives null.
        /// </summary>
        public List<DiamondAdventureDataConfig> GetConfigs(int level)
        {
	        if (m_Dictionary.ContainsKey(level))
	        {
		        return m_Dictionary[level];
	        }

	        return null;
        }

        /// <summary>
        /// Scans the level's list in order and returns the first row whose Index matches, so if two
        /// rows share a Level and Index the one added first wins. A missing level or index gives
        /// null.
        /// </summary>
        public DiamondAdventureDataConfig GetConfig(int level, int index)
        {
	        if (m_Dictionary.ContainsKey(level))
	        {
		        foreach (var config in m_Dictionary[level])
		        {
			        if (index == config.Index)
			        {
				        return config;
			        }
		        }
	        }

	        return null;
        }

		public override Type ConfigType => typeof(DiamondAdventureDataConfig);

		public override string ConfigFile => "DiamondAdventureDataConfig";

        public override void EndInit()
        {
	        base.EndInit();
	        // Instance is published only after base.EndInit returns.
	        Instance = this;
        }
    }
	
	/// <summary>
	/// One data row with eighteen fields, and every property uses the same lazy pattern: the getter
	/// calls Initialize, which loads all columns at once while m_Initialized is false.
	/// </summary>
	public class DiamondAdventureDataConfig : ETModel.IConfig
	{
        protected int m_Level;
        protected int m_Index;
        protected bool m_IsLast;
        protected int m_EventType;
        protected int m_BattleId;
        protected int m_EnmyLevel;
        protected int m_PlotId;
        protected int m_ShowImg;
        protected ETModel.ItemType m_BonusType1;
        protected int m_BonusNum1;
        protected int m_BonusId1;
        protected ETModel.ItemType m_BonusType2;
        protected int m_BonusNum2;
        protected int m_BonusId2;
        protected ETModel.ItemType m_BonusType3;
        protected int m_BonusNum3;
        protected int m_BonusId3;
        /// <summary>
        /// ShowPower is the only 64-bit field and is read with QueryLong.
        /// </summary>
        protected Int64 m_ShowPower;
        public int Level
        {
            get
            { 
                Initialize();
                return this.m_Level;

            }
            // A value set before the row is loaded does not stick, because while m_Initialized is
            // false the next getter call reloads every field from the columns.
            protected set
            {
                this.m_Level = value;
            }
        }
        public int Index
        {
            get
            { 
                Initialize();
                return this.m_Index;

            }
            protected set
            {
                this.m_Index = value;
            }
        }
        public bool IsLast
        {
            get
            { 
                Initialize();
                return this.m_IsLast;

            }
            protected set
            {
                this.m_IsLast = value;
            }
        }
        public int EventType
        {
            get
            { 
                Initialize();
                return this.m_EventType;

            }
            protected set
            {
                this.m_EventType = value;
            }
        }
        public int BattleId
        {
            get
            { 
                Initialize();
                return this.m_BattleId;

            }
            protected set
            {
                this.m_BattleId = value;
            }
        }
        public int EnmyLevel
        {
            get
            { 
                Initialize();
                return this.m_EnmyLevel;

            }
            protected set
            {
                this.m_EnmyLevel = value;
            }
        }
        public int PlotId
        {
            get
            { 
                Initialize();
                return this.m_PlotId;

            }
            protected set
            {
                this.m_PlotId = value;
            }
        }
        public int ShowImg
        {
            get
            { 
                Initialize();
                return this.m_ShowImg;

            }
            protected set
            {
                this.m_ShowImg = value;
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
        public Int64 ShowPower
        {
            get
            { 
                Initialize();
                return this.m_ShowPower;

            }
            protected set
            {
                this.m_ShowPower = value;
            }
        }
        /// <summary>
        /// m_HasBonus is inherited, and this class only sets it to true.
        /// </summary>
        public DiamondAdventureDataConfig()
        {
            this.m_HasBonus = true;
            
        }
        /// <summary>
        /// Returns false without touching the fields once m_Initialized is true; otherwise it fills
        /// the fields first and returns the base result.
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
            // Each column is read by its literal name, so a column renamed in the data must be
            // renamed here too. The bonus columns are read in the order type, amount, id, and that
            // order does not affect the result.
            this.m_Level = this.QueryInt(@"Level");
            this.m_Index = this.QueryInt(@"Index");
            this.m_IsLast = this.QueryBoolean(@"IsLast");
            this.m_EventType = this.QueryInt(@"EventType");
            this.m_BattleId = this.QueryInt(@"BattleId");
            this.m_EnmyLevel = this.QueryInt(@"EnmyLevel");
            this.m_PlotId = this.QueryInt(@"PlotId");
            this.m_ShowImg = this.QueryInt(@"ShowImg");
            this.m_BonusType1 = this.QueryEnum<ETModel.ItemType>(@"BonusType1");
            this.m_BonusNum1 = this.QueryInt(@"BonusNum1");
            this.m_BonusId1 = this.QueryInt(@"BonusId1");
            this.m_BonusType2 = this.QueryEnum<ETModel.ItemType>(@"BonusType2");
            this.m_BonusNum2 = this.QueryInt(@"BonusNum2");
            this.m_BonusId2 = this.QueryInt(@"BonusId2");
            this.m_BonusType3 = this.QueryEnum<ETModel.ItemType>(@"BonusType3");
            this.m_BonusNum3 = this.QueryInt(@"BonusNum3");
            this.m_BonusId3 = this.QueryInt(@"BonusId3");
            this.m_ShowPower = this.QueryLong(@"ShowPower");
        }
    }

    /// <summary>
    /// Holder for one group's entries, whose Id can be set only through Create.
    /// </summary>
    public class DiamondWheelGroup : IGroupData<DData>
    {
        public int Id { get; private set; }

        List<DData> m_Datas = new List<DData>();
        /// <summary>
        /// Exposes the internal list itself, so entries added through Add show up here and callers
        /// can change the list.
        /// </summary>
        public List<DData> Datas => m_Datas;
        
        public static DiamondWheelGroup Create(int id)
        {
            var property = new DiamondWheelGroup();
            property.Id = id;
            return property;
        }

        public void Add(int itemId, int amount, string rate)
        {
            // rate is stored as the given string without parsing, alongside the int id and amount,
            // under the keys id, amount and rate.
            m_Datas.Add(new DData("id", itemId, "amount", amount, "rate", rate));
        }
    }

}

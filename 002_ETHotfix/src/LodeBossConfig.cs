/*
 * Loads lode boss rows and groups them by level for lookup. Each row has a level, a type, a level
 * id, two text fields and three reward slots of item type, count and id. When the category
 * initializes, fun puts every row into a list keyed by its Level, and each list is then sorted by
 * Type. GetConfig picks a row by level and by position within that level's sorted list. Row fields
 * are read lazily from the row data on first getter access.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class LodeBossConfigCategory : ACategory<LodeBossConfig>
    {
        /// <summary>
        /// Maps a level to the rows of that level. It stays null until OnInitialized runs, so a
        /// GetConfig call before then throws NullReferenceException.
        /// </summary>
        private Dictionary<int, List<LodeBossConfig>> m_Dictionary;
        public static LodeBossConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Dictionary = new Dictionary<int, List<LodeBossConfig>>();
            dict.Foreach(fun); //初始化匿名函数，写在API自动转换的方法之后，确保m_Dictionary实例化在前
            if (m_Dictionary != null && m_Dictionary.Count > 0)
            {
                // Each level's list is sorted on its own, with Type in a 20-bit field at bit 0 of
                // the key, so GetConfig's index follows Type order within a level.
                foreach (var configs in m_Dictionary.Values)
                {
                    SortHelper.SortQ(configs, a =>
                    {
                        ulong value = 0;
                        SortHelper.SetSortValueBits(ref value, 0, 20, a.Type, false);
                        return value;
                    }, true);
                }
            }
        }

        /// <summary>
        /// type is used as an index into the level's sorted list, not matched against the Type
        /// value. It picks the row with that Type only when the level's Types run exactly 0 to n-1
        /// in an ascending sort. An unknown level, or a type at or above the list count, gives
        /// null. A negative type passes the Count test and reaches the list indexer, which throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public LodeBossConfig GetConfig(int level, int type)
        {
            if (m_Dictionary.ContainsKey(level) && m_Dictionary[level].Count > type)
            {
                return m_Dictionary[level][type];
            }

            return null;
        }

        public override Type ConfigType
        {
            get
            {
                return typeof(LodeBossConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "LodeBossConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
        
        /// <summary>
        /// Reading value.Level runs that row's Initialize, so every row is parsed during category
        /// set-up. Rows that share a Level, even with the same Type, are all kept in the list.
        /// </summary>
        private void fun(int key, LodeBossConfig value)
        {
            if (!m_Dictionary.ContainsKey(value.Level))
            {
                m_Dictionary.Add(value.Level, new List<LodeBossConfig>());
            }

            m_Dictionary[value.Level].Add(value);
        }

    }

    public class LodeBossConfig : IConfig
    {
        protected int m_Level;
        protected int m_Type;
        protected int m_LevelId;
        protected string m_SpeakOut;
        protected string m_SpeakInt;
        /// <summary>
        /// Three reward slots follow, numbered 1 to 3, each made of an item type, a count and an
        /// id.
        /// </summary>
        protected ItemType m_BonusType1;
        protected int m_BonusNum1;
        protected int m_BonusId1;
        protected ItemType m_BonusType2;
        protected int m_BonusNum2;
        protected int m_BonusId2;
        protected ItemType m_BonusType3;
        protected int m_BonusNum3;
        protected int m_BonusId3;

        public int Level
        {
            get
            {
                this.Initialize();
                return this.m_Level;
            }
            protected set
            {
                this.m_Level = value;
            }
        }
        public int Type
        {
            get
            {
                this.Initialize();
                return this.m_Type;
            }
            protected set
            {
                this.m_Type = value;
            }
        }
        public int LevelId
        {
            get
            {
                this.Initialize();
                return this.m_LevelId;
            }
            protected set
            {
                this.m_LevelId = value;
            }
        }
        public string SpeakOut
        {
            get
            {
                this.Initialize();
                return this.m_SpeakOut;
            }
            protected set
            {
                this.m_SpeakOut = value;
            }
        }
        public string SpeakInt
        {
            get
            {
                this.Initialize();
                return this.m_SpeakInt;
            }
            protected set
            {
                this.m_SpeakInt = value;
            }
        }
        public ItemType BonusType1
        {
            get
            {
                this.Initialize();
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
                this.Initialize();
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
                this.Initialize();
                return this.m_BonusId1;
            }
            protected set
            {
                this.m_BonusId1 = value;
            }
        }
        public ItemType BonusType2
        {
            get
            {
                this.Initialize();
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
                this.Initialize();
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
                this.Initialize();
                return this.m_BonusId2;
            }
            protected set
            {
                this.m_BonusId2 = value;
            }
        }
        public ItemType BonusType3
        {
            get
            {
                this.Initialize();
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
                this.Initialize();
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
                this.Initialize();
                return this.m_BonusId3;
            }
            protected set
            {
                this.m_BonusId3 = value;
            }
        }
    
        public LodeBossConfig()
        {
            // This is the only constructor in these files that sets m_HasBonus to true; the other
            // row types set it to false.
            this.m_HasBonus = true;
        }

        /// <summary>
        /// Returns false without reloading when m_Initialized is already set. Otherwise it fills
        /// all fourteen fields, then returns base.Initialize's result.
        /// </summary>
        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            this.m_Level = this.QueryInt("Level");
            this.m_Type = this.QueryInt("Type");
            this.m_LevelId = this.QueryInt("LevelId");
            this.m_SpeakOut = this.QueryString("SpeakOut");
            this.m_SpeakInt = this.QueryString("SpeakInt");
            this.m_BonusType1 = this.QueryEnum<ItemType>("BonusType1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusType2 = this.QueryEnum<ItemType>("BonusType2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusType3 = this.QueryEnum<ItemType>("BonusType3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
            this.m_BonusId3 = this.QueryInt("BonusId3");
        }
    }
}

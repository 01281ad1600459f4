/*
 * Defines collection sets, where each row lists member collection ids and a linked skill. A row's
 * OnInitialized gathers its ItemID1, ItemID2, … columns into Collections. Once the rows are
 * loaded, the category uses those lists to index collection id to group id and skill id to group
 * id. The lookups then answer membership, member lists and a skill's MaxLevel, returning 0, null
 * or an empty list on a miss.
 */
using System.Collections.Generic;
using System;
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigType.Necessary)]
    public class CollectionGroupConfigCategory: ACategory<CollectionGroupConfig>
    {
        /// <summary>
        /// Maps a collection id to the id of the one group that contains it.
        /// </summary>
        Dictionary<int, int> m_Collection2Group;
        /// <summary>
        /// Skill ids of all rows, read live from m_Skill2Group.
        /// </summary>
        public ICollection<int> Skills => m_Skill2Group.Keys;
        Dictionary<int, int> m_Skill2Group;
        
        public static CollectionGroupConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            this.m_Skill2Group = new Dictionary<int, int>();
            this.m_Collection2Group = new Dictionary<int, int>();
            // Relies on each row's Collections being filled already. Dictionary.Add throws
            // ArgumentException if a collection id appears in two groups, so membership must be
            // unique.
            dict.Foreach((key) =>
            {
                CollectionGroupConfig element = dict[key];
                foreach (int collectionId in element.Collections)
                {
                    this.m_Collection2Group.Add(collectionId, element.Id);
                }
                // Indexer assignment means a skill shared by several groups maps to whichever of
                // them is enumerated last.
                this.m_Skill2Group[element.Skill] = element.Id;
            });
        }
        
        /// <summary>
        /// Returns 0 when the collection belongs to no group.
        /// </summary>
        public int GetGroupByCollection(int collection)
        {
            if (m_Collection2Group.TryGetValue(collection, out int r))
            {
                return r;
            }
            return 0;
        }
        
        /// <summary>
        /// Takes a collection id, not a group id, and returns all members of its group, itself
        /// included. A collection in no group gets a new empty list.
        /// </summary>
        public List<int> GetCollectionsById(int collection)
        {
            if (m_Collection2Group.TryGetValue(collection, out int r))
            {
                return GetCollections(r);
            }

            return new List<int>();
        }

        /// <summary>
        /// Returns the group's own Collections list, so changes made by callers reach the config.
        /// An unknown group gets a fresh empty list.
        /// </summary>
        public List<int> GetCollections(int group)
        {
            return Get(group)?.Collections ?? new List<int>();
        }
        
        /// <summary>
        /// Returns 0 when no group lists the skill.
        /// </summary>
        public int GetSkillGroup(int skill)
        {
            if (m_Skill2Group.TryGetValue(skill, out var r))
            {
                return r;
            }
            return 0;
        }

        public CollectionGroupConfig GetSkillGroupConfig(int skill)
        {
            if (m_Skill2Group.TryGetValue(skill, out var r))
            {
                return Get(r);
            }
            return null;
        }

        /// <summary>
        /// A skill's star cap is the MaxLevel of its group, or 0 when the skill belongs to no
        /// group.
        /// </summary>
        public int GetSkillMaxStar(int skill)
        {
            var cfg = GetSkillGroupConfig(skill);
            return cfg?.MaxLevel ?? 0;
        }
        
        public override Type ConfigType
        {
			get
			{
                return typeof(CollectionGroupConfig);
            }
        }

        public override string ConfigFile
        {
			get
			{
                return "Collection/CollectionGroupConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
			Instance = this;
        }
    }

    public class CollectionGroupConfig: IConfig
    {
		/// <summary>
		/// Reads ItemID1, ItemID2, … in order and stops at the first missing column, so a gap ends
		/// the scan. Values at or below 0, including the default of 0 passed to QueryInt, are
		/// logged and skipped. With ItemID1 501, ItemID2 0 and ItemID3 503, Collections becomes
		/// [501, 503].
		/// </summary>
		protected override void OnInitialized()
        {
            base.OnInitialized();

            for (int i = 0; ; i++)
            {
                var db = "ItemID" + (i + 1);
                if (!DB.ContainsKey(db))
                    break;
                int item = DB.QueryInt(db, 0);
                if (item <= 0)
                {
                    Log.Error($"【{Id}】收藏品套装物品ID必须大于0：{DB}");
                    continue;
                }
                Collections.Add(item);
            }
        }
        
        /// <summary>
        /// Filled only by OnInitialized above; the ItemID1 to ItemID3 properties are read
        /// separately and do not feed it.
        /// </summary>
        public List<int> Collections = new List<int>();
        public int ItemID1
        {
            get
            {
                Initialize();
                return this.m_ItemID1;
            }
            protected set
            {
                this.m_ItemID1 = value;
            }
        }

        public int ItemID2
        {
            get
            {
                Initialize();
                return this.m_ItemID2;
            }
            protected set
            {
                this.m_ItemID2 = value;
            }
        }

        public int ItemID3
        {
            get
            {
                Initialize();
                return this.m_ItemID3;
            }
            protected set
            {
                this.m_ItemID3 = value;
            }
        }

        public int[] BaseAttr
        {
            get
            {
                Initialize();
                return this.m_BaseAttr;
            }
            protected set
            {
                this.m_BaseAttr = value;
            }
        }

        public int Skill
        {
            get
            {
                Initialize();
                return this.m_Skill;
            }
            protected set
            {
                this.m_Skill = value;
            }
        }

        public int SkillQuality
        {
            get
            {
                Initialize();
                return this.m_SkillQuality;
            }
            protected set
            {
                this.m_SkillQuality = value;
            }
        }

        /// <summary>
        /// The category uses this as the skill's maximum star.
        /// </summary>
        public int MaxLevel
        {
            get
            {
                Initialize();
                return this.m_MaxLevel;
            }
            protected set
            {
                this.m_MaxLevel = value;
            }
        }

        public int SortValue
        {
            get
            {
                Initialize();
                return this.m_SortValue;
            }
            protected set
            {
                this.m_SortValue = value;
            }
        }

        public CollectionGroupConfig()
        {
            m_HasBonus = false;
        }
protected int m_ItemID1;
        protected int m_ItemID2;
        protected int m_ItemID3;
        protected int[] m_BaseAttr;
        protected int m_Skill;
        protected int m_SkillQuality;
        protected int m_MaxLevel;
        protected int m_SortValue;
public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.m_ItemID1 = QueryInt("ItemID1");
            this.m_ItemID2 = QueryInt("ItemID2");
            this.m_ItemID3 = QueryInt("ItemID3");
            this.m_BaseAttr = QueryIntArrayS("BaseAttr");
            this.m_Skill = QueryInt("Skill");
            this.m_SkillQuality = QueryInt("SkillQuality");
            this.m_MaxLevel = QueryInt("MaxLevel");
            this.m_SortValue = QueryInt("SortValue");
        }
    }
}

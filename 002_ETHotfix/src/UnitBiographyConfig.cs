/*
 * Describes one biography entry of a unit, read lazily from a config row: the first read of any
 * property calls Initialize, which copies the Star, Title, Content and three bonus columns into
 * the backing fields. OnInitialized splits the numeric Id into UnitId and Index and fills blank
 * texts with key-style defaults. IsUnlock combines the unit-level plot record, the entry's star
 * threshold and the quality star of the player's current hero. IsRec checks a separate read record
 * kept for each entry and keyed by the full Id.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 自带的记录解锁 ClientRecordType.UnitBiographyPlot
    /// 配合使用ClientRecordType.UnitBiographyRec 已读
    /// </summary>
	public class UnitBiographyConfig : IConfig
	{
        /// <summary>
        /// Entries whose Star is at or below this value need no hero star check: Star 5 counts as
        /// unlocked by default, Star 6 does not.
        /// </summary>
        private const int DefaultUnlockStar = 5;
        
        /// <summary>
        /// 武将ID
        /// </summary>
        public int UnitId;
        
        /// <summary>
        /// 索引
        /// </summary>
        public int Index;

        /// <summary>
        /// Backing fields hold the values copied by InitializeGeneratedFields; the public
        /// properties call Initialize before reading them, while code here that touches a field
        /// directly sees its default until that copy has run.
        /// </summary>
        protected int m_Star;
        protected string m_Title;
        protected string m_Content;
        protected ItemType m_BonusType1;
        protected int m_BonusNum1;
        protected int m_BonusId1;
        protected ItemType m_BonusType2;
        protected int m_BonusNum2;
        protected int m_BonusId2;
        protected ItemType m_BonusType3;
        protected int m_BonusNum3;
        protected int m_BonusId3;

        public bool IsDefaultUnlock => Star <= DefaultUnlockStar;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Id packs unit and entry as unitId * 1000 + index, the same rule GetConfigId in the
            // category uses; Id 1023005 gives UnitId 1023 and Index 5.
            UnitId = Id / 1000;
            Index = Id % 1000;
            if (string.IsNullOrEmpty(Title))
            {
                // An empty or null Title falls back to a key built from Id, for example
                // Biography_1023005; Content gets the same treatment below.
                Title = $"Biography_{Id}";
            }
            if (string.IsNullOrEmpty(Content))
            {
                Content = $"Biography_Content_{Id}";
            }
        }

        public bool IsUnlock(Player player)
        {
            // The plot record is checked per unit, so without it no entry of that unit is
            // unlocked, whatever its Star.
            if (!player.HasRecord(ClientRecordType.UnitBiographyPlot, UnitId))
            {
                return false;
            }
            if (IsDefaultUnlock)
            {
                return true;
            }

            // Above the default threshold the result depends on the player's current hero: its
            // conf id is stored under the unit's record and mapped to a quality star. With Star 7,
            // a hero of quality star 6 stays locked and one of 7 or more unlocks.
            var confId = player.GetRecord(ClientRecordType.HeroConfId, UnitId);
            int star = SingleComponent<CollectionUtil>.Instance.GetHeroQualityStar(confId);
            return star >= Star;
        }

        public bool IsRec(Player player)
        {
            // Read state is keyed by the full Id, so each entry of a unit is marked on its own,
            // unlike the unit-level plot record.
            return player.HasRecord(ClientRecordType.UnitBiographyRec, Id);
        }

        public int Star
        {
            // Every getter calls Initialize first; once m_Initialized is true that call returns at
            // once without re-reading the row.
            get { Initialize(); return m_Star; }
            protected set { m_Star = value; }
        }

        public string Title
        {
            get { Initialize(); return m_Title; }
            protected set { m_Title = value; }
        }

        public string Content
        {
            get { Initialize(); return m_Content; }
            protected set { m_Content = value; }
        }

        public ItemType BonusType1
        {
            get { Initialize(); return m_BonusType1; }
            protected set { m_BonusType1 = value; }
        }

        public int BonusNum1
        {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }

        public int BonusId1
        {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }

        public ItemType BonusType2
        {
            get { Initialize(); return m_BonusType2; }
            protected set { m_BonusType2 = value; }
        }

        public int BonusNum2
        {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }

        public int BonusId2
        {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }

        public ItemType BonusType3
        {
            get { Initialize(); return m_BonusType3; }
            protected set { m_BonusType3 = value; }
        }

        public int BonusNum3
        {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }

        public int BonusId3
        {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }

        public UnitBiographyConfig()
        {
            // Marks this config type as carrying bonus columns; UnitBuffConfig clears the same
            // flag.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Already loaded configs return false here and skip re-reading, so the generated
            // fields are copied only while m_Initialized is false.
            if (m_Initialized)
            {
                return false;
            }
            // The generated fields are filled before base.Initialize runs, so anything the base
            // step triggers can already read the queried values.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Each field is read by its column name; the three bonus slots follow the same type,
            // count and id pattern.
            m_Star = QueryInt("Star");
            m_Title = QueryString("Title");
            m_Content = QueryString("Content");
            m_BonusType1 = QueryEnum<ItemType>("BonusType1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusType2 = QueryEnum<ItemType>("BonusType2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusType3 = QueryEnum<ItemType>("BonusType3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId3 = QueryInt("BonusId3");
        }
	}
}

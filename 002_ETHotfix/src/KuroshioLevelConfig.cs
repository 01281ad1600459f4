/*
 * Holds one row of a tiered ranking table: a group, a displayed level, the lowest score for that
 * level, two icon strings and four bonus slots. Each slot is an item type, an id and a count.
 * Values load lazily. Every public getter calls Initialize, which on its first run reads each
 * column by name into the protected fields and then defers to base.Initialize. The protected
 * setters only store a value and never start loading.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public class KuroshioLevelConfig : IConfig
    {
        /// <summary>
        /// 系列
        /// </summary>
        protected Int32 m_Group;

        /// <summary>
        /// 显示段位
        /// </summary>
        protected Int32 m_Level;

        /// <summary>
        /// 大于等于该等级分数
        /// </summary>
        protected Int32 m_Limit;

        /// <summary>
        /// 段位图标
        /// </summary>
        protected string m_Icons;
        protected string m_OldIcon;

        /// <summary>
        /// Each bonus slot is read from the three columns that share its numeric suffix, and every
        /// slot is filled independently of the others.
        /// </summary>
        protected ItemType m_BonusType1;
        protected Int32 m_BonusId1;
        protected Int32 m_BonusNum1;

        protected ItemType m_BonusType2;
        protected Int32 m_BonusId2;
        protected Int32 m_BonusNum2;

        protected ItemType m_BonusType3;
        protected Int32 m_BonusId3;
        protected Int32 m_BonusNum3;

        protected ItemType m_BonusType4;
        protected Int32 m_BonusId4;
        protected Int32 m_BonusNum4;

		public Int32 Group {
			get {
				// Each getter calls Initialize before reading, so the first access to any property
				// loads the whole row and later calls return without reading again.
				Initialize();
				return m_Group;
			}
			protected set {
				m_Group = value;
			}
		}

		public Int32 Level {
			get {
				Initialize();
				return m_Level;
			}
			protected set {
				m_Level = value;
			}
		}

		public Int32 Limit {
			get {
				Initialize();
				return m_Limit;
			}
			protected set {
				m_Limit = value;
			}
		}

		public string Icons {
			get {
				Initialize();
				return m_Icons;
			}
			protected set {
				m_Icons = value;
			}
		}

		public string OldIcon {
			get {
				Initialize();
				return m_OldIcon;
			}
			protected set {
				m_OldIcon = value;
			}
		}

		public ItemType BonusType1 {
			get {
				Initialize();
				return m_BonusType1;
			}
			protected set {
				m_BonusType1 = value;
			}
		}

		public Int32 BonusId1 {
			get {
				Initialize();
				return m_BonusId1;
			}
			protected set {
				m_BonusId1 = value;
			}
		}

		public Int32 BonusNum1 {
			get {
				Initialize();
				return m_BonusNum1;
			}
			protected set {
				m_BonusNum1 = value;
			}
		}

		public ItemType BonusType2 {
			get {
				Initialize();
				return m_BonusType2;
			}
			protected set {
				m_BonusType2 = value;
			}
		}

		public Int32 BonusId2 {
			get {
				Initialize();
				return m_BonusId2;
			}
			protected set {
				m_BonusId2 = value;
			}
		}

		public Int32 BonusNum2 {
			get {
				Initialize();
				return m_BonusNum2;
			}
			protected set {
				m_BonusNum2 = value;
			}
		}

		public ItemType BonusType3 {
			get {
				Initialize();
				return m_BonusType3;
			}
			protected set {
				m_BonusType3 = value;
			}
		}

		public Int32 BonusId3 {
			get {
				Initialize();
				return m_BonusId3;
			}
			protected set {
				m_BonusId3 = value;
			}
		}

		public Int32 BonusNum3 {
			get {
				Initialize();
				return m_BonusNum3;
			}
			protected set {
				m_BonusNum3 = value;
			}
		}

		public ItemType BonusType4 {
			get {
				Initialize();
				return m_BonusType4;
			}
			protected set {
				m_BonusType4 = value;
			}
		}

		public Int32 BonusId4 {
			get {
				Initialize();
				return m_BonusId4;
			}
			protected set {
				m_BonusId4 = value;
			}
		}

		public Int32 BonusNum4 {
			get {
				Initialize();
				return m_BonusNum4;
			}
			protected set {
				m_BonusNum4 = value;
			}
		}

	    public KuroshioLevelConfig()
	    {
			// m_HasBonus is set to true in the constructor, so it is already in place before any
			// getter starts loading.
			this.m_HasBonus = true;
	    }
		public override bool Initialize()
		{
			// If m_Initialized is already set, this returns false without reading anything.
			// Otherwise the fields are filled first, and then base.Initialize's own result is
			// returned.
			if (m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep this method as a separate call that the JIT does not
		/// optimise.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each column is looked up by its exact name, so renaming a column in the table means
			// changing the matching string here.
			this.m_Group = QueryInt("Group");
			this.m_Level = QueryInt("Level");
			this.m_Limit = QueryInt("Limit");
			this.m_Icons = QueryString("Icons");
			this.m_OldIcon = QueryString("OldIcon");
			// Bonus types are parsed into the ItemType enum, while ids and counts stay plain
			// integers.
			this.m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusType2 = QueryEnum<ItemType>("BonusType2");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusType3 = QueryEnum<ItemType>("BonusType3");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
			this.m_BonusType4 = QueryEnum<ItemType>("BonusType4");
			this.m_BonusId4 = QueryInt("BonusId4");
			this.m_BonusNum4 = QueryInt("BonusNum4");
        }
	}
}

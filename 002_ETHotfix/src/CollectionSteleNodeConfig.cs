/*
 * Loads Collection/CollectionSteleNodeConfig rows as CollectionSteleNodeConfig, a
 * MultiAttrConfigBase row. Each row holds an icon, a cost item and amount, a Begin flag, an
 * AttrIcon string and three attribute name/value pairs, Attr1 to Attr3 with Fix64 AttrValue1 to
 * AttrValue3. As in the other tables, every getter calls Initialize, which fills all eleven fields
 * from their columns on first use. The category sets Instance once base.EndInit has run.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class CollectionSteleNodeConfigCategory : ETModel.ACategory<CollectionSteleNodeConfig>
	{
		public static CollectionSteleNodeConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(CollectionSteleNodeConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "Collection/CollectionSteleNodeConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class CollectionSteleNodeConfig: MultiAttrConfigBase
	{
		protected int m_Icon;
		public int Icon
		{
			get
			{
				Initialize();
				return m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}
		protected int m_CostItem;
		public int CostItem
		{
			get
			{
				Initialize();
				return m_CostItem;
			}
			protected set
			{
				m_CostItem = value;
			}
		}
		protected bool m_Begin;
		public bool Begin
		{
			get
			{
				// Begin is read with QueryBoolean; how the column text maps to true or false is
				// decided by that base query.
				Initialize();
				return m_Begin;
			}
			protected set
			{
				m_Begin = value;
			}
		}
		protected int m_CostNum;
		public int CostNum
		{
			get
			{
				Initialize();
				return m_CostNum;
			}
			protected set
			{
				m_CostNum = value;
			}
		}
		protected string m_Attr1;
		public string Attr1
		{
			get
			{
				Initialize();
				return m_Attr1;
			}
			protected set
			{
				m_Attr1 = value;
			}
		}
		protected string m_AttrIcon;
		public string AttrIcon
		{
			get
			{
				Initialize();
				return m_AttrIcon;
			}
			protected set
			{
				m_AttrIcon = value;
			}
		}
		/// <summary>
		/// AttrValue1 pairs with Attr1, AttrValue2 with Attr2 and AttrValue3 with Attr3; each half
		/// of a pair is read from its own column.
		/// </summary>
		protected Fix64 m_AttrValue1;
		public Fix64 AttrValue1
		{
			get
			{
				Initialize();
				return m_AttrValue1;
			}
			protected set
			{
				m_AttrValue1 = value;
			}
		}
		protected string m_Attr2;
		public string Attr2
		{
			get
			{
				Initialize();
				return m_Attr2;
			}
			protected set
			{
				m_Attr2 = value;
			}
		}
		protected Fix64 m_AttrValue2;
		public Fix64 AttrValue2
		{
			get
			{
				Initialize();
				return m_AttrValue2;
			}
			protected set
			{
				m_AttrValue2 = value;
			}
		}
		protected string m_Attr3;
		public string Attr3
		{
			get
			{
				Initialize();
				return m_Attr3;
			}
			protected set
			{
				m_Attr3 = value;
			}
		}
		protected Fix64 m_AttrValue3;
		public Fix64 AttrValue3
		{
			get
			{
				Initialize();
				return m_AttrValue3;
			}
			protected set
			{
				m_AttrValue3 = value;
			}
		}
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			// InitializeGeneratedFields runs before base.Initialize, so an exception in any query
			// skips the base call.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Icon = base.QueryInt("Icon");
			m_CostItem = base.QueryInt("CostItem");
			m_Begin = base.QueryBoolean("Begin");
			m_CostNum = base.QueryInt("CostNum");
			m_Attr1 = base.QueryString("Attr1");
			// AttrIcon is a single string for the row, not one per attribute pair.
			m_AttrIcon = base.QueryString("AttrIcon");
			m_AttrValue1 = base.QueryFix64("AttrValue1");
			m_Attr2 = base.QueryString("Attr2");
			m_AttrValue2 = base.QueryFix64("AttrValue2");
			m_Attr3 = base.QueryString("Attr3");
			m_AttrValue3 = base.QueryFix64("AttrValue3");
		}
		public CollectionSteleNodeConfig()
		{
			m_HasBonus = false;
		}
	}
}

/*
 * Connects the Theme/CarnivalHeroConfig_3040 table with its row class. The category reports the
 * row type and path and becomes the static Instance after EndInit. Row fields fill lazily: any
 * getter calls Initialize, which, while m_Initialized is false, queries each column by string key
 * through ThemeConfig helpers and then calls base.Initialize. Until then, every field has its
 * default.
 */
using System;
//CarnivalHeroConfig_3040
namespace ETHotfix
{
	/// <summary>
	/// <para>主题：嘉年华、装备转盘、转盘寻宝、吉祥物、奇迹之塔、猜拳</para>
	/// <para>配置：Theme/CarnivalHeroConfig_3040</para>
	/// <para>引用：CarnivalHeroConfigCategory</para>
	/// </summary>
    [ETModel.Config ( -1073741568 ) ]
    public class CarnivalHeroConfig_3040Category : ThemeConfigCategory
    {
		/// <summary>
		/// This static field is null until some instance finishes EndInit, and the last one to
		/// finish replaces any earlier value.
		/// </summary>
		public static CarnivalHeroConfig_3040Category Instance;
		/// <summary>
		/// Must stay equal to the row class declared below, so rename both together.
		/// </summary>
		override public Type ConfigType
		{
			get
			{
				return typeof ( CarnivalHeroConfig_3040 );
			}
		}
		/// <summary>
		/// This literal is the only place the table path is stated, and it is not derived from the
		/// class name.
		/// </summary>
		override public string ConfigFile
		{
			get
			{
				return "Theme/CarnivalHeroConfig_3040";
			}
		}

		/// <summary>
		/// Instance is assigned only after base.EndInit returns, so a failure in the base leaves
		/// Instance as it was.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
    }


	/// <summary>
	/// Loops, No, Name, Reset, Cond, Product, Price and Icon override ThemeConfig members. Title,
	/// FlipY, Offset and the bonus pairs are reachable only through this type.
	/// </summary>
	public class CarnivalHeroConfig_3040 : ThemeConfig
    {
		protected	int		m_Loops;
		/// <summary>
		/// 【循环】
		/// <para>引用表格：自身</para>
		/// </summary>
		public override int Loops
		{
			get
			{
				// When the row is uninitialized, this read loads every column at once.
				Initialize();
				return m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}

		protected	int		m_No;
		/// <summary>
		/// 【编号】
		/// <para>引用表格：自身</para>
		/// </summary>
		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
			}
		}

		protected	string		m_Name;
		/// <summary>
		/// 【名称】
		/// <para>引用表格：自身</para>
		/// </summary>
		public override string Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}

		protected	string		m_Title;
		/// <summary>
		/// 【主题标题】
		/// <para>引用表格：自身</para>
		/// </summary>
		public string Title
		{
			get
			{
				Initialize();
				return m_Title;
			}
			protected set
			{
				m_Title = value;
			}
		}

		protected	int		m_Reset;
		/// <summary>
		/// 【重置时间】
		/// <para>引用表格：自身</para>
		/// </summary>
		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			}
			protected set
			{
				m_Reset = value;
			}
		}

		protected	int		m_Cond;
		/// <summary>
		/// 【解锁条件】
		/// <para>引用表格：自身</para>
		/// </summary>
		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}

		protected	bool		m_FlipY;
		/// <summary>
		/// 【转盘对称翻转】
		/// <para>引用表格：自身</para>
		/// </summary>
		public bool FlipY
		{
			get
			{
				Initialize();
				return m_FlipY;
			}
			protected set
			{
				m_FlipY = value;
			}
		}

		/// <summary>
		/// The getter returns the stored array itself, so edits to it are shared by all later
		/// readers of this row.
		/// </summary>
		protected	int[]		m_Offset;
		/// <summary>
		/// 【下一图标格子偏移位置】
		/// <para>引用表格：自身</para>
		/// </summary>
		public int[] Offset
		{
			get
			{
				Initialize();
				return m_Offset;
			}
			protected set
			{
				m_Offset = value;
			}
		}

		protected	string		m_Product;
		/// <summary>
		/// 【充V字段】
		/// <para>引用表格：自身</para>
		/// </summary>
		public override string Product
		{
			get
			{
				Initialize();
				return m_Product;
			}
			protected set
			{
				m_Product = value;
			}
		}

		protected	int		m_Price;
		/// <summary>
		/// 【充值金额】
		/// <para>引用表格：自身</para>
		/// </summary>
		public override int Price
		{
			get
			{
				Initialize();
				return m_Price;
			}
			protected set
			{
				m_Price = value;
			}
		}

		protected	string		m_Icon;
		/// <summary>
		/// 【转盘背景图】
		/// <para>引用表格：自身</para>
		/// </summary>
		public override string Icon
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

		/// <summary>
		/// Bonus columns are five Id/Num pairs keyed by suffix, queried in order from 1 to 5.
		/// </summary>
		protected	int		m_BonusId1;
		/// <summary>
		/// 【金币id】
		/// <para>引用表格：自身</para>
		/// </summary>
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}

		protected	int		m_BonusNum1;
		/// <summary>
		/// 【金币数量】
		/// <para>引用表格：自身</para>
		/// </summary>
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}

		protected	int		m_BonusId2;
		/// <summary>
		/// 【钻石id】
		/// <para>引用表格：自身</para>
		/// </summary>
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}

		protected	int		m_BonusNum2;
		/// <summary>
		/// 【钻石数量】
		/// <para>引用表格：自身</para>
		/// </summary>
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}

		protected	int		m_BonusId3;
		/// <summary>
		/// 【炮灰卡id】
		/// <para>引用表格：自身</para>
		/// </summary>
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}

		protected	int		m_BonusNum3;
		/// <summary>
		/// 【炮灰卡数量】
		/// <para>引用表格：自身</para>
		/// </summary>
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}

		protected	int		m_BonusId4;
		/// <summary>
		/// 【卡牌id】
		/// <para>引用表格：自身</para>
		/// </summary>
		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}

		protected	int		m_BonusNum4;
		/// <summary>
		/// 【卡牌数量】
		/// <para>引用表格：自身</para>
		/// </summary>
		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}

		protected	int		m_BonusId5;
		/// <summary>
		/// 【格子皮肤】
		/// <para>引用表格：自身</para>
		/// </summary>
		public int BonusId5
		{
			get
			{
				Initialize();
				return m_BonusId5;
			}
			protected set
			{
				m_BonusId5 = value;
			}
		}

		protected	int		m_BonusNum5;
		/// <summary>
		/// 【格子皮肤最低等级】
		/// <para>引用表格：自身</para>
		/// </summary>
		public int BonusNum5
		{
			get
			{
				Initialize();
				return m_BonusNum5;
			}
			protected set
			{
				m_BonusNum5 = value;
			}
		}

		public CarnivalHeroConfig_3040 ()
		{
			// Runs after the ThemeConfig constructor, and no other member here assigns m_HasBonus.
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false at once if m_Initialized is true; otherwise it fills the fields and
		/// returns base.Initialize's result. This class never writes m_Initialized.
		/// </summary>
		public override bool	Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// The MethodImpl flags turn off JIT inlining and optimization for this method. Keys are
		/// exact column-name strings, unaffected by property renames. The method only writes, since
		/// a property read would call Initialize again before m_Initialized changes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		void InitializeGeneratedFields()
		{
			Loops	= QueryInt		( "Loops" );
			No	= QueryInt		( "No" );
			Name	= QueryString		( "Name" );
			m_Title	= QueryString		( "Title" );
			Reset	= QueryInt		( "Reset" );
			Cond	= QueryInt		( "Cond" );
			m_FlipY	= QueryBoolean		( "FlipY" );
			m_Offset	= QueryIntArrayS		( "Offset" );
			Product	= QueryString		( "Product" );
			Price	= QueryInt		( "Price" );
			Icon	= QueryString		( "Icon" );
			m_BonusId1	= QueryInt		( "BonusId1" );
			m_BonusNum1	= QueryInt		( "BonusNum1" );
			m_BonusId2	= QueryInt		( "BonusId2" );
			m_BonusNum2	= QueryInt		( "BonusNum2" );
			m_BonusId3	= QueryInt		( "BonusId3" );
			m_BonusNum3	= QueryInt		( "BonusNum3" );
			m_BonusId4	= QueryInt		( "BonusId4" );
			m_BonusNum4	= QueryInt		( "BonusNum4" );
			m_BonusId5	= QueryInt		( "BonusId5" );
			m_BonusNum5	= QueryInt		( "BonusNum5" );
		}
	}
}

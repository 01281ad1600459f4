/*
 * Defines the row class for a bonus table that pairs a product id and a price string with six
 * reward slots. Each slot n is three parallel properties, BonusTypen, BonusIdn and BonusNumn. The
 * type is parsed as an ItemType through QueryEnum, and the id and count are read as ints. Every
 * getter runs Initialize first. On the first pass, Initialize reads all twenty columns straight
 * into the protected fields, bypassing the setters, and then returns the base Initialize result.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// 道具组配置表实体类
	public class GiftPacksBonusConfig: IConfig
	{
		/// 产品ID
		protected string m_Product;

		/// <summary>
		/// Example: reading Product on a fresh row runs Initialize, which queries Product, Worth
		/// and all eighteen slot columns and then returns m_Product. Once m_Initialized is true,
		/// later reads of any property return the stored fields without querying again.
		/// </summary>
		public string Product
		{
			get
			{
				Initialize();
				return m_Product;
			}
			protected set
			{
			    this.m_Product = value;
			}
		}
		
		/// 价码
		protected string m_Worth;

		/// <summary>
		/// Kept as the string QueryString returns; no numeric parsing happens in this class.
		/// </summary>
		public string Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			}
			protected set
			{
			    this.m_Worth = value;
			}
		}
		
		/// 道具类型[PG_BonusType]1
		protected ItemType  m_BonusType1;

		/// <summary>
		/// Slot 1 item type, read together with BonusId1 and BonusNum1, since the three suffix-1
		/// properties describe one item entry.
		/// </summary>
		public ItemType  BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}
			protected set
			{
			    this.m_BonusType1 = value;
			}
		}
		
		/// 道具ID1
		protected int m_BonusId1;

		/// <summary>
		/// Read as a plain int from QueryInt; this class applies no range or zero check to slot ids
		/// or counts.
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
			    this.m_BonusId1 = value;
			}
		}
		
		/// 道具数量1
		protected int m_BonusNum1;

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
			    this.m_BonusNum1 = value;
			}
		}
		
		/// 道具类型[PG_BonusType]2
		protected ItemType  m_BonusType2;

		public ItemType  BonusType2
		{
			get
			{
				Initialize();
				return m_BonusType2;
			}
			protected set
			{
			    this.m_BonusType2 = value;
			}
		}
		
		/// 道具ID2
		protected int m_BonusId2;

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
			    this.m_BonusId2 = value;
			}
		}
		
		/// 道具数量2
		protected int m_BonusNum2;

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
			    this.m_BonusNum2 = value;
			}
		}
		
		/// 道具类型[PG_BonusType]3
		protected ItemType  m_BonusType3;

		public ItemType  BonusType3
		{
			get
			{
				Initialize();
				return m_BonusType3;
			}
			protected set
			{
			    this.m_BonusType3 = value;
			}
		}
		
		/// 道具ID3
		protected int m_BonusId3;

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
			    this.m_BonusId3 = value;
			}
		}
		
		/// 道具数量3
		protected int m_BonusNum3;

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
			    this.m_BonusNum3 = value;
			}
		}
		
		/// 道具类型[PG_BonusType]4
		protected ItemType  m_BonusType4;

		public ItemType  BonusType4
		{
			get
			{
				Initialize();
				return m_BonusType4;
			}
			protected set
			{
			    this.m_BonusType4 = value;
			}
		}
		
		/// 道具ID4
		protected int m_BonusId4;

		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set
			{
			    this.m_BonusId4 = value;
			}
		}
		
		/// 道具数量4
		protected int m_BonusNum4;

		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set
			{
			    this.m_BonusNum4 = value;
			}
		}
		
		/// 道具类型[PG_BonusType]5
		protected ItemType  m_BonusType5;

		public ItemType  BonusType5
		{
			get
			{
				Initialize();
				return m_BonusType5;
			}
			protected set
			{
			    this.m_BonusType5 = value;
			}
		}
		
		/// 道具ID5
		protected int m_BonusId5;

		public int BonusId5
		{
			get
			{
				Initialize();
				return m_BonusId5;
			}
			protected set
			{
			    this.m_BonusId5 = value;
			}
		}
		
		/// 道具数量5
		protected int m_BonusNum5;

		public int BonusNum5
		{
			get
			{
				Initialize();
				return m_BonusNum5;
			}
			protected set
			{
			    this.m_BonusNum5 = value;
			}
		}
		
		/// 道具类型[PG_BonusType]6
		protected ItemType  m_BonusType6;

		public ItemType  BonusType6
		{
			get
			{
				Initialize();
				return m_BonusType6;
			}
			protected set
			{
			    this.m_BonusType6 = value;
			}
		}
		
		/// 道具ID6
		protected int m_BonusId6;

		public int BonusId6
		{
			get
			{
				Initialize();
				return m_BonusId6;
			}
			protected set
			{
			    this.m_BonusId6 = value;
			}
		}
		
		/// 道具数量6
		protected int m_BonusNum6;

		public int BonusNum6
		{
			get
			{
				Initialize();
				return m_BonusNum6;
			}
			protected set
			{
			    this.m_BonusNum6 = value;
			}
		}
		
		/// 初始化方法
		public GiftPacksBonusConfig()
		{
			// Sets the inherited m_HasBonus flag to true; the constructor reads no columns.
			m_HasBonus = true;
		}
		
		/// 配表加载载后处理（数据验证、索引创建）在此方法中处理
		public override bool Initialize()
		{
			// Returns false without re-reading columns once m_Initialized is true.
			if (m_Initialized) return false;
			
			// Fills fields by direct assignment and never by reading a getter. Each getter calls
			// Initialize, and nothing here marks the row initialized before base.Initialize runs.
			this.InitializeGeneratedFields();
			
			// This value is returned only on the first, filling call; later calls return false at
			// the guard above.
			return base.Initialize();
		}

		/// 序列化配表数据
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// 产品ID
			m_Product = QueryString("Product");
			
			// 价码
			m_Worth = QueryString("Worth");
			
			// 道具类型[PG_BonusType]1
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			
			// 道具ID1
			m_BonusId1 = QueryInt("BonusId1");
			
			// 道具数量1
			m_BonusNum1 = QueryInt("BonusNum1");
			
			// 道具类型[PG_BonusType]2
			m_BonusType2 = QueryEnum<ItemType>("BonusType2");
			
			// 道具ID2
			m_BonusId2 = QueryInt("BonusId2");
			
			// 道具数量2
			m_BonusNum2 = QueryInt("BonusNum2");
			
			// 道具类型[PG_BonusType]3
			m_BonusType3 = QueryEnum<ItemType>("BonusType3");
			
			// 道具ID3
			m_BonusId3 = QueryInt("BonusId3");
			
			// 道具数量3
			m_BonusNum3 = QueryInt("BonusNum3");
			
			// 道具类型[PG_BonusType]4
			m_BonusType4 = QueryEnum<ItemType>("BonusType4");
			
			// 道具ID4
			m_BonusId4 = QueryInt("BonusId4");
			
			// 道具数量4
			m_BonusNum4 = QueryInt("BonusNum4");
			
			// 道具类型[PG_BonusType]5
			m_BonusType5 = QueryEnum<ItemType>("BonusType5");
			
			// 道具ID5
			m_BonusId5 = QueryInt("BonusId5");
			
			// 道具数量5
			m_BonusNum5 = QueryInt("BonusNum5");
			
			// 道具类型[PG_BonusType]6
			m_BonusType6 = QueryEnum<ItemType>("BonusType6");
			
			// 道具ID6
			m_BonusId6 = QueryInt("BonusId6");
			
			// 道具数量6
			m_BonusNum6 = QueryInt("BonusNum6");
			
		}
	}
}

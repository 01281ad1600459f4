/*
 * Holds one dress row's columns and reads them from the row lazily. Every public getter calls
 * Initialize() first; on the first call it fills all backing fields through the Query* readers and
 * then defers to the base class. Setters are protected, so outside code only reads.
 * UnitDressConfigCategory groups rows by UnitID and keys them by SaveKey, and this row's
 * OnInitialized builds attribute maps from the GetAttr and WearAttr pairs.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	///     皮肤配置表
	/// </summary>
	public partial class UnitDressConfig : IConfig
	{
		/// <summary>
		/// Backing fields stay at their defaults until InitializeGeneratedFields runs, so reading
		/// them directly instead of through a getter skips that load.
		/// </summary>
		protected int m_SaveKey;

		//限定
		protected bool m_Limit;

		//绑定英雄ID
		protected int m_UnitID;

		//皮肤序号
		protected int m_Index;

		//品质，1白，2绿，3蓝，4紫，5橙，6红
		protected int m_Quality;

		//消耗道具
		protected int m_ConvItem;

		//消耗数量
		protected int m_ConvNum;

		//获取加成属性1
		protected string m_GetAttr1;

		//获取加成数值1
		protected float m_GetAttrValue1;

		//获取加成属性2
		protected string m_GetAttr2;

		//获取加成数值2
		protected float m_GetAttrValue2;

		//获取加成属性3
		protected string m_GetAttr3;

		//获取加成数值3
		protected float m_GetAttrValue3;

		//获取加成属性4
		protected string m_GetAttr4;

		//获取加成数值4
		protected float m_GetAttrValue4;

		//穿戴上阵加成属性1
		protected string m_WearAttr1;

		//穿戴上阵加成数值1
		protected float m_WearAttrValue1;

		//穿戴上阵加成属性2
		protected string m_WearAttr2;

		//穿戴上阵加成数值2
		protected float m_WearAttrValue2;

		//穿戴上阵加成属性3
		protected string m_WearAttr3;

		//穿戴上阵加成数值3
		protected float m_WearAttrValue3;

		//穿戴上阵加成属性4
		protected string m_WearAttr4;

		//穿戴上阵加成数值4
		protected float m_WearAttrValue4;

		//钻石
		protected int m_Price;

		//pid
		protected int m_Race;

		//展示顺序
		protected int m_UiSort;

		/// <summary>
		/// m_HasBonus is set to false for every dress row at construction.
		/// </summary>
		public UnitDressConfig()
		{
			m_HasBonus = false;
		}
		

		public int SaveKey
		{
			// SaveKey is the key of the category's SaveKey map and feeds its maximum; duplicates
			// across rows are logged there and the last one wins.
			get
			{
				Initialize();
				return m_SaveKey;
			}
			protected set { m_SaveKey = value; }
		}

		/// <summary>
		///     限定
		/// </summary>
		public bool Limit
		{
			get
			{
				Initialize();
				return m_Limit;
			}
			protected set { m_Limit = value; }
		}

		/// <summary>
		///     绑定英雄ID
		/// </summary>
		public int UnitID
		{
			// UnitID groups rows into the category's per-unit lists.
			get
			{
				Initialize();
				return m_UnitID;
			}
			protected set { m_UnitID = value; }
		}

		/// <summary>
		///     皮肤序号
		/// </summary>
		public int Index
		{
			// Index is what GetUnitDress(unitid, index) matches. GetDressModel never searches for
			// Index 0, so a row with Index 0 is not reached that way.
			get
			{
				Initialize();
				return m_Index;
			}
			protected set { m_Index = value; }
		}

		/// <summary>
		///     品质，1白，2绿，3蓝，4紫，5橙，6红
		/// </summary>
		public int Quality
		{
			// Quality and UiSort together form the key that GetShopConfig sorts by.
			get
			{
				Initialize();
				return m_Quality;
			}
			protected set { m_Quality = value; }
		}

		/// <summary>
		///     消耗道具
		/// </summary>
		public int ConvItem
		{
			get
			{
				Initialize();
				return m_ConvItem;
			}
			protected set { m_ConvItem = value; }
		}

		/// <summary>
		///     消耗数量
		/// </summary>
		public int ConvNum
		{
			get
			{
				Initialize();
				return m_ConvNum;
			}
			protected set { m_ConvNum = value; }
		}

		/// <summary>
		///     获取加成属性1
		/// </summary>
		public string GetAttr1
		{
			// A null GetAttr name leaves its value out of the have map, whatever that value is.
			get
			{
				Initialize();
				return m_GetAttr1;
			}
			protected set { m_GetAttr1 = value; }
		}

		/// <summary>
		///     获取加成数值1
		/// </summary>
		public float GetAttrValue1
		{
			get
			{
				Initialize();
				return m_GetAttrValue1;
			}
			protected set { m_GetAttrValue1 = value; }
		}

		/// <summary>
		///     获取加成属性2
		/// </summary>
		public string GetAttr2
		{
			get
			{
				Initialize();
				return m_GetAttr2;
			}
			protected set { m_GetAttr2 = value; }
		}

		/// <summary>
		///     获取加成数值2
		/// </summary>
		public float GetAttrValue2
		{
			get
			{
				Initialize();
				return m_GetAttrValue2;
			}
			protected set { m_GetAttrValue2 = value; }
		}

		/// <summary>
		///     获取加成属性3
		/// </summary>
		public string GetAttr3
		{
			get
			{
				Initialize();
				return m_GetAttr3;
			}
			protected set { m_GetAttr3 = value; }
		}

		/// <summary>
		///     获取加成数值3
		/// </summary>
		public float GetAttrValue3
		{
			get
			{
				Initialize();
				return m_GetAttrValue3;
			}
			protected set { m_GetAttrValue3 = value; }
		}

		/// <summary>
		///     获取加成属性4
		/// </summary>
		public string GetAttr4
		{
			get
			{
				Initialize();
				return m_GetAttr4;
			}
			protected set { m_GetAttr4 = value; }
		}

		/// <summary>
		///     获取加成数值4
		/// </summary>
		public float GetAttrValue4
		{
			get
			{
				Initialize();
				return m_GetAttrValue4;
			}
			protected set { m_GetAttrValue4 = value; }
		}

		/// <summary>
		///     穿戴上阵加成属性1
		/// </summary>
		public string WearAttr1
		{
			// A null WearAttr name likewise drops its slot from the wear map.
			get
			{
				Initialize();
				return m_WearAttr1;
			}
			protected set { m_WearAttr1 = value; }
		}

		/// <summary>
		///     穿戴上阵加成数值1
		/// </summary>
		public float WearAttrValue1
		{
			get
			{
				Initialize();
				return m_WearAttrValue1;
			}
			protected set { m_WearAttrValue1 = value; }
		}

		/// <summary>
		///     穿戴上阵加成属性2
		/// </summary>
		public string WearAttr2
		{
			get
			{
				Initialize();
				return m_WearAttr2;
			}
			protected set { m_WearAttr2 = value; }
		}

		/// <summary>
		///     穿戴上阵加成数值2
		/// </summary>
		public float WearAttrValue2
		{
			get
			{
				Initialize();
				return m_WearAttrValue2;
			}
			protected set { m_WearAttrValue2 = value; }
		}

		/// <summary>
		///     穿戴上阵加成属性3
		/// </summary>
		public string WearAttr3
		{
			get
			{
				Initialize();
				return m_WearAttr3;
			}
			protected set { m_WearAttr3 = value; }
		}

		/// <summary>
		///     穿戴上阵加成数值3
		/// </summary>
		public float WearAttrValue3
		{
			get
			{
				Initialize();
				return m_WearAttrValue3;
			}
			protected set { m_WearAttrValue3 = value; }
		}

		/// <summary>
		///     穿戴上阵加成属性4
		/// </summary>
		public string WearAttr4
		{
			get
			{
				Initialize();
				return m_WearAttr4;
			}
			protected set { m_WearAttr4 = value; }
		}

		/// <summary>
		///     穿戴上阵加成数值4
		/// </summary>
		public float WearAttrValue4
		{
			get
			{
				Initialize();
				return m_WearAttrValue4;
			}
			protected set { m_WearAttrValue4 = value; }
		}

		/// <summary>
		///     钻石
		/// </summary>
		public int Price
		{
			// A Price of 0 or less keeps the row out of GetShopConfig.
			get
			{
				Initialize();
				return m_Price;
			}
			protected set { m_Price = value; }
		}

		/// <summary>
		///     pid
		/// </summary>
		public int Race
		{
			// Race is compared against GetShopConfig's race argument only when that argument is
			// nonzero.
			get
			{
				Initialize();
				return m_Race;
			}
			protected set { m_Race = value; }
		}

		/// <summary>
		///     展示顺序
		/// </summary>
		public int UiSort
		{
			get
			{
				Initialize();
				return m_UiSort;
			}
			protected set { m_UiSort = value; }
		}
		
		/// <summary>
		/// Returns false without reading when the row is already initialized; otherwise it loads
		/// every column and then returns whatever base.Initialize() returns.
		/// </summary>
		public override bool Initialize()
        {
			if (m_Initialized) return false;
			// Fields are filled before base.Initialize() runs, so anything it triggers already
			// sees row values.
			InitializeGeneratedFields();
			return base.Initialize();
        }

        /// <summary>
        /// The attribute stops the JIT from inlining or optimizing this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Each field reads the column whose name matches the string, so renaming a column
			// means changing its string here as well.
			m_SaveKey = QueryInt("SaveKey");
			m_Limit = QueryBoolean("Limit");
			m_UnitID = QueryInt("UnitID");
			m_Index = QueryInt("Index");
			m_Quality = QueryInt("Quality");
			m_ConvItem = QueryInt("ConvItem");
			m_ConvNum = QueryInt("ConvNum");
			m_GetAttr1 = QueryString("GetAttr1");
			m_GetAttrValue1 = QueryFloat("GetAttrValue1");
			m_GetAttr2 = QueryString("GetAttr2");
			m_GetAttrValue2 = QueryFloat("GetAttrValue2");
			m_GetAttr3 = QueryString("GetAttr3");
			m_GetAttrValue3 = QueryFloat("GetAttrValue3");
			m_GetAttr4 = QueryString("GetAttr4");
			m_GetAttrValue4 = QueryFloat("GetAttrValue4");
			m_WearAttr1 = QueryString("WearAttr1");
			m_WearAttrValue1 = QueryFloat("WearAttrValue1");
			m_WearAttr2 = QueryString("WearAttr2");
			m_WearAttrValue2 = QueryFloat("WearAttrValue2");
			m_WearAttr3 = QueryString("WearAttr3");
			m_WearAttrValue3 = QueryFloat("WearAttrValue3");
			m_WearAttr4 = QueryString("WearAttr4");
			m_WearAttrValue4 = QueryFloat("WearAttrValue4");
			m_Price = QueryInt("Price");
			m_Race = QueryInt("Race");
			m_UiSort = QueryInt("UiSort");
        }
	}
}

/*
 * Defines a RankBonusConfig row with a Max/Min pair and three bonus slots, each made of an
 * ETModel.ItemType, a count and an id. Every getter calls Initialize, which reads the eleven
 * columns by name on first use and then passes to base.Initialize. Later reads return the stored
 * fields.
 */
using ETModel;
namespace ETHotfix
{
	public class WildPoarLegionDailyRankConfig : RankBonusConfig
	{
		protected int m_Max;
		/// <summary>
		/// Overriding Max means base-typed access also goes through this getter and loads the row.
		/// </summary>
		public override int Max 
		{ 
			get
			{
				Initialize();
				return this.m_Max;
			}
			// Only stores the value; skipping Initialize here prevents recursion when
			// InitializeGeneratedFields assigns Max.
			protected set
			{
				this.m_Max = value;
			}
		}
		protected int m_Min;
		public override int Min 
		{ 
			get
			{
				Initialize();
				return this.m_Min;
			}
			protected set
			{
				this.m_Min = value;
			}
		}
		/// <summary>
		/// Slot N is filled from the columns BonusTypeN, BonusNumN and BonusIdN, for N from 1 to 3.
		/// </summary>
		protected ETModel.ItemType m_BonusType1;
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
		protected int m_BonusNum1;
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
		protected int m_BonusId1;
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
		protected ETModel.ItemType m_BonusType2;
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
		protected int m_BonusNum2;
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
		protected int m_BonusId2;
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
		protected ETModel.ItemType m_BonusType3;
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
		protected int m_BonusNum3;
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
		protected int m_BonusId3;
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
		/// Sets the inherited m_HasBonus flag to true at construction.
		/// </summary>
		public WildPoarLegionDailyRankConfig()
		{
			this.m_HasBonus = true;
		}
		/// <summary>
		/// Returns false with no reads if m_Initialized is already true. Otherwise it loads all
		/// eleven columns and returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The item types are parsed with QueryEnum, the rest with QueryInt, each by the exact
			// column name given.
			this.Max = QueryInt("Max");
			this.Min = QueryInt("Min");
			this.m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusType2 = QueryEnum<ETModel.ItemType>("BonusType2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusType3 = QueryEnum<ETModel.ItemType>("BonusType3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
			this.m_BonusId3 = QueryInt("BonusId3");
		}


	}
}

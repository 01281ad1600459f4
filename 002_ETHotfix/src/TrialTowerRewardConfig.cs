/*
 * Holds one tower reward row with thirteen columns: a storey, a long Power value, an IsSingle
 * flag, three bonus triples of type, Id and count, and a DaliyRewardNum integer array. Every
 * getter calls Initialize before returning its field. The first read of any property therefore
 * loads all columns through InitializeGeneratedFields, and later reads reuse the stored values.
 * Setters are protected, so only this class or a subclass can change the loaded values.
 */
namespace ETHotfix
{
	using ETModel;
	
	public class TrialTowerRewardConfig: IConfig
	{
		protected int m_Storey;
		public int Storey
		{
			get
			{
				this.Initialize();
				return this.m_Storey;
			}
			protected set
			{
				m_Storey = value;
			}
		}
		/// <summary>
		/// Power is the only 64-bit column here, read with QueryLong instead of QueryInt.
		/// </summary>
		protected long m_Power;
		public long Power
		{
			get
			{
				this.Initialize();
				return this.m_Power;
			}
			protected set
			{
				m_Power = value;
			}
		}
		protected bool m_IsSingle;
		public bool IsSingle
		{
			get
			{
				this.Initialize();
				return this.m_IsSingle;
			}
			protected set
			{
				m_IsSingle = value;
			}
		}
		/// <summary>
		/// Bonus types are read as ItemType enum values through QueryEnum.
		/// </summary>
		protected ItemType m_BonusType1;
		public ItemType BonusType1
		{
			get
			{
				this.Initialize();
				return this.m_BonusType1;
			}
			protected set
			{
				m_BonusType1 = value;
			}
		}
		protected int m_BonusId1;
		public int BonusId1
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		protected ItemType m_BonusType2;
		public ItemType BonusType2
		{
			get
			{
				this.Initialize();
				return this.m_BonusType2;
			}
			protected set
			{
				m_BonusType2 = value;
			}
		}
		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		protected ItemType m_BonusType3;
		public ItemType BonusType3
		{
			get
			{
				this.Initialize();
				return this.m_BonusType3;
			}
			protected set
			{
				m_BonusType3 = value;
			}
		}
		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		protected int[] m_DaliyRewardNum;
		public int[] DaliyRewardNum
		{
			get
			{
				this.Initialize();
				return this.m_DaliyRewardNum;
			}
			protected set
			{
				m_DaliyRewardNum = value;
			}
		}

		/// <summary>
		/// Sets m_HasBonus to true. No column is read until a property getter runs.
		/// </summary>
		public TrialTowerRewardConfig() {
			this.m_HasBonus = true;
		}

		/// <summary>
		/// Returns false and leaves the fields untouched once m_Initialized is set. Otherwise it
		/// loads every column before returning base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize ();
		}

		/// <summary>
		/// NoInlining and NoOptimization stop the JIT from inlining or optimizing this loader. Each
		/// column name string is passed unchanged to the matching base query.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_Storey = base.QueryInt("Storey");
			this.m_Power = base.QueryLong("Power");
			this.m_IsSingle = base.QueryBoolean("IsSingle");
			this.m_BonusType1 = base.QueryEnum<ItemType>("BonusType1");
			this.m_BonusId1 = base.QueryInt("BonusId1");
			this.m_BonusNum1 = base.QueryInt("BonusNum1");
			this.m_BonusType2 = base.QueryEnum<ItemType>("BonusType2");
			this.m_BonusId2 = base.QueryInt("BonusId2");
			this.m_BonusNum2 = base.QueryInt("BonusNum2");
			this.m_BonusType3 = base.QueryEnum<ItemType>("BonusType3");
			this.m_BonusId3 = base.QueryInt("BonusId3");
			this.m_BonusNum3 = base.QueryInt("BonusNum3");
			this.m_DaliyRewardNum = base.QueryIntArrayS("DaliyRewardNum");
			// generated over
		}
	}
}

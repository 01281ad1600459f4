/*
 * Holds one display row with five overridden fields and three bonus id/count pairs, read lazily
 * through the base query methods. Every getter calls Initialize first. The first call copies each
 * column through QueryInt or QueryIntArrayS and returns the base Initialize result, and later
 * calls return false without reading again. The constructor flags the row as carrying a bonus.
 */
namespace ETHotfix
{
    public class ThemeDisplayConfig_1250: ThemeDisplayBaseConfig
    {
		protected int m_No;
		protected int m_Cond;
		protected int m_UnitId;
		protected int[] m_Heroes;
		protected int m_Dress;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		public override int No
		{
			get
			{
				// Because each getter starts with Initialize, reading any one property fills the
				// whole row.
				Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}

		public override int Cond
		{
			get
			{
				Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}

		public override int UnitId
		{
			get
			{
				Initialize();
				return this.m_UnitId;
			}
			protected set
			{
				this.m_UnitId = value;
			}
		}

		public override int[] Heroes
		{
			get
			{
				Initialize();
				// The array handed out is the row's own, so writing into it changes what later
				// readers see.
				return this.m_Heroes;
			}
			protected set
			{
				this.m_Heroes = value;
			}
		}

		public override int Dress
		{
			get
			{
				Initialize();
				return this.m_Dress;
			}
			protected set
			{
				this.m_Dress = value;
			}
		}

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

		public ThemeDisplayConfig_1250()
		{
		    m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Already initialized: skip the fill and report false.
			if (this.m_Initialized)
			{
				return false;
			}

			// Runs before base.Initialize, so the fields are set before the base step starts.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Setters and direct field writes are used here instead of getters, since a getter
			// would call Initialize again before this fill completes.
			this.No = base.QueryInt("No");
			this.Cond = base.QueryInt("Cond");
			this.UnitId = base.QueryInt("UnitId");
			this.Heroes = base.QueryIntArrayS("Heroes");
			this.Dress = base.QueryInt("Dress");
			this.m_BonusId1 = base.QueryInt("BonusId1");
			this.m_BonusNum1 = base.QueryInt("BonusNum1");
			this.m_BonusId2 = base.QueryInt("BonusId2");
			this.m_BonusNum2 = base.QueryInt("BonusNum2");
			this.m_BonusId3 = base.QueryInt("BonusId3");
			this.m_BonusNum3 = base.QueryInt("BonusNum3");
		}
	}
}

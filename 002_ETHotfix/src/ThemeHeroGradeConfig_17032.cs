/*
 * Holds one row of a theme table as typed values that are loaded lazily. Every property getter
 * first calls Initialize. On its first pass, Initialize copies named columns from the ThemeConfig
 * base into protected fields through QueryInt and QueryString, then defers to base.Initialize. The
 * constructor sets the bonus flag before any load can run.
 */
namespace ETHotfix
{
	public class ThemeHeroGradeConfig_17032: ThemeConfig
	{
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				// The first read of any property on a fresh row loads all fifteen values at once.
				// The bool that Initialize returns is ignored here.
				Initialize();
				return m_Loops;
			}
			// The protected setter writes the field without calling Initialize. This lets
			// InitializeGeneratedFields assign through the properties without looping back into
			// the getters.
			protected set { m_Loops = value; }
		}

		protected int m_No;
		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set { m_No = value; }
		}

		protected int m_Cond;
		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set { m_Cond = value; }
		}

		protected int m_Cond2;
		public override int Cond2
		{
			get
			{
				Initialize();
				return m_Cond2;
			}
			protected set { m_Cond2 = value; }
		}

		protected string m_Product;
		public override string Product
		{
			get
			{
				Initialize();
				return m_Product;
			}
			protected set { m_Product = value; }
		}

		protected int m_BonusId1;
		/// <summary>
		/// The BonusId and BonusNum pairs are new members, not overrides, so code can reach them
		/// only through a ThemeHeroGradeConfig_17032 reference and not through ThemeConfig.
		/// </summary>
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set { m_BonusId1 = value; }
		}

		protected int m_BonusNum1;
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set { m_BonusNum1 = value; }
		}

		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set { m_BonusId2 = value; }
		}

		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set { m_BonusNum2 = value; }
		}

		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set { m_BonusId3 = value; }
		}

		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set { m_BonusNum3 = value; }
		}

		protected int m_BonusId4;
		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set { m_BonusId4 = value; }
		}

		protected int m_BonusNum4;
		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set { m_BonusNum4 = value; }
		}

		protected int m_BonusId5;
		public int BonusId5
		{
			get
			{
				Initialize();
				return m_BonusId5;
			}
			protected set { m_BonusId5 = value; }
		}

		protected int m_BonusNum5;
		public int BonusNum5
		{
			get
			{
				Initialize();
				return m_BonusNum5;
			}
			protected set { m_BonusNum5 = value; }
		}

		public ThemeHeroGradeConfig_17032()
		{
			// The flag is set in the constructor, so it is already true when the first lazy load
			// happens.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// This guard makes loading one-shot: once m_Initialized is true, the method returns
			// false and leaves the fields as they are. This class reads the flag but never writes
			// it.
			if(this.m_Initialized)
			{
				return false;
			}

			// The fields are filled before base.Initialize runs, and the base call's result
			// becomes this method's result.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The JIT may neither inline nor optimize InitializeGeneratedFields.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The string keys must match the column names in the loaded data. Product is the only
			// column read as a string; the other fourteen are read as int.
			this.Loops = base.QueryInt("Loops");
			this.No = base.QueryInt("No");
			this.Cond = base.QueryInt("Cond");
			this.Cond2 = base.QueryInt("Cond2");
			this.Product = base.QueryString("Product");
			this.BonusId1 = base.QueryInt("BonusId1");
			this.BonusNum1 = base.QueryInt("BonusNum1");
			this.BonusId2 = base.QueryInt("BonusId2");
			this.BonusNum2 = base.QueryInt("BonusNum2");
			this.BonusId3 = base.QueryInt("BonusId3");
			this.BonusNum3 = base.QueryInt("BonusNum3");
			this.BonusId4 = base.QueryInt("BonusId4");
			this.BonusNum4 = base.QueryInt("BonusNum4");
			this.BonusId5 = base.QueryInt("BonusId5");
			this.BonusNum5 = base.QueryInt("BonusNum5");
		}
	}
}

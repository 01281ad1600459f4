/*
 * Maps one theme table to a category and a row class. The category supplies the row type and
 * resource path, and it becomes the static Instance when base.EndInit returns. Row values are
 * loaded on demand: every getter calls Initialize. The first pass of Initialize pulls the columns
 * by name through QueryInt and QueryString into protected fields, then chains to base.Initialize.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class ThemeHeroGradeConfig_17035Category : ThemeConfigCategory
	{
		/// <summary>
		/// This static field is null until some instance finishes EndInit, and the latest instance
		/// to finish replaces the earlier one.
		/// </summary>
		public static ThemeHeroGradeConfig_17035Category Instance;

		public override System.Type ConfigType
		{
			get { return typeof(ThemeHeroGradeConfig_17035); }
		}

		public override string ConfigFile
		{
			// The number in this path and in ConfigType ties the category to
			// ThemeHeroGradeConfig_17035, so change both together.
			get { return "Theme/ThemeHeroGradeConfig_17035"; }
		}

		public override void EndInit()
		{
			// Ordering base.EndInit first means Instance never points at a category whose base
			// setup has thrown.
			base.EndInit();
			Instance = this;
		}
	}
	
	public class ThemeHeroGradeConfig_17035: ThemeConfig
	{
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				// A getter never returns a field that was skipped by the load, because Initialize
				// runs first.
				Initialize();
				return m_Loops;
			}
			// The setter writes the field directly and does not start a load, so
			// InitializeGeneratedFields can assign through it.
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
		/// The bonus properties exist only on this class. They override nothing, so they cannot be
		/// read through ThemeConfig.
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

		public ThemeHeroGradeConfig_17035()
		{
			// The bonus flag is raised at construction.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// While m_Initialized is true, Initialize returns false and performs no work. Nothing
			// in this class assigns the flag.
			if(this.m_Initialized)
			{
				return false;
			}

			// The generated fields load first, and then the base result is returned as is.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The JIT will not inline or optimize the loader below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each key has to match a column name in the data. Fourteen columns are read as int
			// and Product as a string.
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

/*
 * Binds one theme table to a category and row class. The category names the row type and resource
 * path, and once base.EndInit returns it stores itself in Instance. Row properties load lazily
 * through Initialize. The first run reads all fifteen columns by name with QueryInt or QueryString
 * into protected fields, then forwards to base.Initialize.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class ThemeHeroGradeConfig_17038Category : ThemeConfigCategory
	{
		/// <summary>
		/// This starts null and then holds the category that last completed EndInit. Each
		/// completion overwrites it.
		/// </summary>
		public static ThemeHeroGradeConfig_17038Category Instance;

		public override System.Type ConfigType
		{
			get { return typeof(ThemeHeroGradeConfig_17038); }
		}

		public override string ConfigFile
		{
			// Only this path and ConfigType link the category to ThemeHeroGradeConfig_17038, so
			// keep their numbers equal.
			get { return "Theme/ThemeHeroGradeConfig_17038"; }
		}

		public override void EndInit()
		{
			// base.EndInit runs before Instance is assigned, so a throw there leaves Instance
			// unchanged.
			base.EndInit();
			Instance = this;
		}
	}
	
	public class ThemeHeroGradeConfig_17038: ThemeConfig
	{
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				// The first property read triggers a full load of the row, and the bool result is
				// dropped.
				Initialize();
				return m_Loops;
			}
			// A direct field write that does not call Initialize, so the loader can assign without
			// recursion.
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
		/// The bonus properties are new public members, not overrides, so a ThemeConfig reference
		/// cannot read them.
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

		public ThemeHeroGradeConfig_17038()
		{
			// The bonus flag is in place before the first load.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// While m_Initialized is true, the method returns false and re-reads nothing. This
			// class does not set the flag.
			if(this.m_Initialized)
			{
				return false;
			}

			// The generated fields are filled before the base call, whose result is returned.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The JIT may not inline or optimize the loader.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The keys must match the data's column names exactly. Product is the only string
			// column.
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

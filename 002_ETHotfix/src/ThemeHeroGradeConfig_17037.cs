/*
 * Declares a category and a row type for one theme table. The category returns the row type and
 * its resource path, and after base.EndInit it becomes the static Instance. Each row holds fifteen
 * values behind getters that call Initialize. The first Initialize copies the named columns into
 * protected fields via QueryInt and QueryString and then returns what base.Initialize returns.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class ThemeHeroGradeConfig_17037Category : ThemeConfigCategory
	{
		/// <summary>
		/// This is null before any EndInit completes, and afterwards it refers to the last category
		/// that finished.
		/// </summary>
		public static ThemeHeroGradeConfig_17037Category Instance;

		public override System.Type ConfigType
		{
			get { return typeof(ThemeHeroGradeConfig_17037); }
		}

		public override string ConfigFile
		{
			// This path pairs with ConfigType, and the number in each must name the same 17037
			// table.
			get { return "Theme/ThemeHeroGradeConfig_17037"; }
		}

		public override void EndInit()
		{
			// Instance is published only after the base finishes, so a failed base setup does not
			// replace it.
			base.EndInit();
			Instance = this;
		}
	}
	
	public class ThemeHeroGradeConfig_17037: ThemeConfig
	{
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				// Every getter runs Initialize first, so a partly loaded row is never returned.
				Initialize();
				return m_Loops;
			}
			// The field is set without triggering Initialize, which lets the loader write through
			// the property.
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
		/// The bonus pairs are not overrides, so only a ThemeHeroGradeConfig_17037 reference can
		/// reach them.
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

		public ThemeHeroGradeConfig_17037()
		{
			// The bonus flag is set when the row is constructed.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// A set m_Initialized makes this call return false and skip loading. The flag is never
			// written in this class.
			if(this.m_Initialized)
			{
				return false;
			}

			// The local fields load first, and base.Initialize then supplies the return value.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The JIT is told not to inline or optimize InitializeGeneratedFields.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each string key must match a data column. Product is read as text and the rest as
			// int.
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

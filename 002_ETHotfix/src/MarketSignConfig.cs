/*
 * Defines the category for "Theme/MarketSignConfig" and the row type it loads. A row overrides
 * Group, No, Cond and the Desc string from ThemeConfig and adds three BonusId/BonusNum pairs. Any
 * getter calls Initialize, which reads the ten columns through QueryInt and QueryString and then
 * defers to base.Initialize; the category exposes itself through Instance after EndInit.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class MarketSignConfigCategory : ThemeConfigCategory
	{
		public static MarketSignConfigCategory Instance;
		public override System.Type ConfigType => typeof(MarketSignConfig);
		public override string ConfigFile => "Theme/MarketSignConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Instance remains null until this runs, so code reading it before configs finish
			// loading gets null.
			Instance = this;
		}
	}

	public class MarketSignConfig : ThemeConfig
	{
		protected int m_Group;
		public override int Group
		{
			get
			{
				// Group is read first in InitializeGeneratedFields, but any getter, not only this
				// one, starts the load.
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}
		
		protected int m_No;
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
		
		protected int m_Cond;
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
		
		protected string m_Desc;
		public override string Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set
			{
				m_Desc = value;
			}
		}
		
		protected int m_BonusId1;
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
				m_BonusNum1 = value;
			}
		}
		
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
				m_BonusId2 = value;
			}
		}
		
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
				m_BonusNum2 = value;
			}
		}
		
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
				m_BonusId3 = value;
			}
		}
		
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
				m_BonusNum3 = value;
			}
		}
		
		public MarketSignConfig()
		{
			// No columns are read here; m_HasBonus is set before any load.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}

			// The generated fields are filled before base.Initialize, whose return value is passed
			// back unchanged.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = QueryInt("Group");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			Desc = QueryString("Desc");
			
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			BonusId2 = QueryInt("BonusId2");
			BonusNum2 = QueryInt("BonusNum2");
			BonusId3 = QueryInt("BonusId3");
			BonusNum3 = QueryInt("BonusNum3");
		}
	}
}

/*
 * Loads the ResonateCostConfig table, where each row holds three pairs of ints: GuardCost and
 * GuardDiamond, ChargerCost and ChargerDiamond, and HeroCost and HeroDiamond.
 * ResonateCostConfigCategory gives the type and file name to the ACategory loader and sets
 * Instance once EndInit completes. Rows load all six values on the first getter call through
 * Initialize and InitializeGeneratedFields.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The OR of ClientH, ClientM and Server, cast to int, registers this table for all three app
	/// types.
	/// </summary>
	[Config((int)(AppType.ClientH | AppType.ClientM | AppType.Server))]
	public class ResonateCostConfigCategory: ACategory<ResonateCostConfig>
	{
		public static ResonateCostConfigCategory Instance;
	
		public override Type ConfigType
		{
			get { return typeof (ResonateCostConfig); }
		}

		public override string ConfigFile
		{
			get { return "ResonateCostConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// No value here is derived. Each field is copied as read from its named column, so a column
	/// renamed in the data must be renamed in InitializeGeneratedFields too.
	/// </summary>
	public class ResonateCostConfig: IConfig
    {
		protected int m_GuardCost;
		protected int m_GuardDiamond;
		protected int m_ChargerCost;
		protected int m_ChargerDiamond;
		protected int m_HeroCost;
		protected int m_HeroDiamond;

		public int GuardCost
		{
			get
			{
				Initialize();
				return m_GuardCost;
			}

			protected set { m_GuardCost = value; }
		}

		public int GuardDiamond
		{
			get
			{
				Initialize();
				return m_GuardDiamond;
			}

			protected set { m_GuardDiamond = value; }
		}
		
		public int ChargerCost
		{
			get
			{
				Initialize();
				return m_ChargerCost;
			}

			protected set { m_ChargerCost = value; }
		}

		public int ChargerDiamond
		{
			get
			{
				Initialize();
				return m_ChargerDiamond;
			}

			protected set { m_ChargerDiamond = value; }
		}
		
		public int HeroCost
		{
			get
			{
				Initialize();
				return m_HeroCost;
			}

			protected set { m_HeroCost = value; }
		}

		public int HeroDiamond
		{
			get
			{
				Initialize();
				return m_HeroDiamond;
			}

			protected set { m_HeroDiamond = value; }
		}

		public ResonateCostConfig()
        {
			m_HasBonus = false;
		}

        public override bool Initialize()
        {
		    if (m_Initialized)
		    {
				return false;
		    }

            InitializeGeneratedFields();

            return base.Initialize();
        }
        /// <summary>
        /// Columns are read in pairs, following the order in which the fields are declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			m_GuardCost = QueryInt("GuardCost");
			m_GuardDiamond = QueryInt("GuardDiamond");
			m_ChargerCost = QueryInt("ChargerCost");
			m_ChargerDiamond = QueryInt("ChargerDiamond");
			m_HeroCost = QueryInt("HeroCost");
			m_HeroDiamond = QueryInt("HeroDiamond");
		}
	}
}

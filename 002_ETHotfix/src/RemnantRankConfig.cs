/*
 * Loads the RemnantRankConfig table as a RankBonusConfigCategory of RemnantRankConfig rows. Each
 * row gives a Max and Min plus up to three reward slots, each an ItemType, a number and an id. Max
 * and Min override RankBonusConfig members, so code written against that base reads them through
 * the same getters, which trigger loading. The category sets the static Instance after its base
 * EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Registers the table for ClientH, ClientM and Server by OR-ing the AppType flags and casting
	/// the result to int.
	/// </summary>
	[Config((int)(AppType.ClientH | AppType.ClientM | AppType.Server))]
	public class RemnantRankConfigCategory: RankBonusConfigCategory
	{
		public static RemnantRankConfigCategory Instance;
	
		public override Type ConfigType
		{
			get { return typeof (RemnantRankConfig); }
		}

		public override string ConfigFile
		{
			get { return "RemnantRankConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class RemnantRankConfig: RankBonusConfig
    {
		protected int m_Max;
		protected int m_Min;
		protected ItemType m_BonusType1;
		protected int m_BonusNum1;
		protected int m_BonusId1;
		protected ItemType m_BonusType2;
		protected int m_BonusNum2;
		protected int m_BonusId2;
		protected ItemType m_BonusType3;
		protected int m_BonusNum3;
		protected int m_BonusId3;

		/// <summary>
		/// Overrides the base Max, so reading it through a RankBonusConfig reference still runs
		/// this getter and loads the whole row first.
		/// </summary>
		public override int Max
		{
			get
			{
				Initialize();
				return m_Max;
			}

			protected set { m_Max = value; }
		}

		public override int Min
		{
			get
			{
				Initialize();
				return m_Min;
			}

			protected set { m_Min = value; }
		}

		public ItemType BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}

			protected set { m_BonusType1 = value; }
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}

			protected set { m_BonusNum1 = value; }
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}

			protected set { m_BonusId1 = value; }
		}

		public ItemType BonusType2
		{
			get
			{
				Initialize();
				return m_BonusType2;
			}

			protected set { m_BonusType2 = value; }
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}

			protected set { m_BonusNum2 = value; }
		}

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}

			protected set { m_BonusId2 = value; }
		}

		public ItemType BonusType3
		{
			get
			{
				Initialize();
				return m_BonusType3;
			}

			protected set { m_BonusType3 = value; }
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}

			protected set { m_BonusNum3 = value; }
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}

			protected set { m_BonusId3 = value; }
		}

		/// <summary>
		/// m_HasBonus is set in the constructor, so it holds before Initialize has run.
		/// </summary>
		public RemnantRankConfig()
        {
			m_HasBonus = true;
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
        /// Max and Min are assigned through their protected setters, while the bonus fields are
        /// written directly. Both routes end in the same fields, and all eleven are set before
        /// base.Initialize runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusType2 = QueryEnum<ItemType>("BonusType2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusType3 = QueryEnum<ItemType>("BonusType3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId3 = QueryInt("BonusId3");
		}
	}
}

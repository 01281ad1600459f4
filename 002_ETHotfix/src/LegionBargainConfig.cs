/*
 * Holds one row of a bargaining table: a player level range, a weight, several prices, bounds for
 * the first and second bargain, and three pairs of bonus id and count, all integers.
 * LegionBargainConfigCategory.GetKeysByLevel uses the level range and weight to offer this row.
 * Values load lazily: each getter calls Initialize, whose first run reads all seventeen columns by
 * name and then returns base.Initialize's result.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public class LegionBargainConfig : IConfig
    {
        /// <summary>
        ///  玩家最小等级
        /// </summary>
        protected Int32 m_MinLevel;

        /// <summary>
        ///  玩家最大等级
        /// </summary>
        protected Int32 m_MaxLevel;

        /// <summary>
        ///  权重
        /// </summary>
        protected Int32 m_Weight;

        /// <summary>
        ///  出手价格
        /// </summary>
        protected Int32 m_Price;

        /// <summary>
        ///  吊到这个价格时对手有概率出价
        /// </summary>
        protected Int32 m_MidPrice;

        /// <summary>
        ///  超过这个价格玩家必须购买
        /// </summary>
        protected Int32 m_MinPrice;

        /// <summary>
        ///  限时商店的价格
        /// </summary>
        protected Int32 m_LimitedPrice;

        /// <summary>
        ///  首次砍价范围
        /// </summary>
        protected Int32 m_FirstMin;

        /// <summary>
        ///  首次砍价范围
        /// </summary>
        protected Int32 m_FirstMax;

        /// <summary>
        ///  第二次砍价范围
        /// </summary>
        protected Int32 m_SecondMin;

        /// <summary>
        ///  第二次砍价范围
        /// </summary>
        protected Int32 m_SecondMax;

        /// <summary>
        ///  奖励1
        /// </summary>
        protected Int32 m_BonusId1;

        /// <summary>
        ///  奖励数量1（每日礼包次数）
        /// </summary>
        protected Int32 m_BonusNum1;

        /// <summary>
        ///  奖励2
        /// </summary>
        protected Int32 m_BonusId2;

        /// <summary>
        ///  奖励数量2（好感度）
        /// </summary>
        protected Int32 m_BonusNum2;

        /// <summary>
        ///  奖励3
        /// </summary>
        protected Int32 m_BonusId3;

        /// <summary>
        ///  奖励数量3（好感度）
        /// </summary>
        protected Int32 m_BonusNum3;

		/// <summary>
		/// GetKeysByLevel compares MinLevel and MaxLevel inclusively, so a row with 10 and 20
		/// matches levels 10 through 20.
		/// </summary>
		public Int32 MinLevel {
			get {
				Initialize();
				return m_MinLevel;
			}
			protected set {
				m_MinLevel = value;
			}
		}

		public Int32 MaxLevel {
			get {
				Initialize();
				return m_MaxLevel;
			}
			protected set {
				m_MaxLevel = value;
			}
		}

		/// <summary>
		/// GetKeysByLevel returns Weight next to the row Id, and nothing in this class uses it.
		/// </summary>
		public Int32 Weight {
			get {
				Initialize();
				return m_Weight;
			}
			protected set {
				m_Weight = value;
			}
		}

		public Int32 Price {
			get {
				Initialize();
				return m_Price;
			}
			protected set {
				m_Price = value;
			}
		}

		public Int32 MidPrice {
			get {
				Initialize();
				return m_MidPrice;
			}
			protected set {
				m_MidPrice = value;
			}
		}

		public Int32 MinPrice {
			get {
				Initialize();
				return m_MinPrice;
			}
			protected set {
				m_MinPrice = value;
			}
		}

		public Int32 LimitedPrice {
			get {
				Initialize();
				return m_LimitedPrice;
			}
			protected set {
				m_LimitedPrice = value;
			}
		}

		/// <summary>
		/// The four bargain bounds are read as separate columns and returned as stored, with
		/// nothing in this class comparing them.
		/// </summary>
		public Int32 FirstMin {
			get {
				Initialize();
				return m_FirstMin;
			}
			protected set {
				m_FirstMin = value;
			}
		}

		public Int32 FirstMax {
			get {
				Initialize();
				return m_FirstMax;
			}
			protected set {
				m_FirstMax = value;
			}
		}

		public Int32 SecondMin {
			get {
				Initialize();
				return m_SecondMin;
			}
			protected set {
				m_SecondMin = value;
			}
		}

		public Int32 SecondMax {
			get {
				Initialize();
				return m_SecondMax;
			}
			protected set {
				m_SecondMax = value;
			}
		}

		/// <summary>
		/// Bonus ids and counts here are plain integers with no ItemType column, unlike the bonus
		/// slots in the ranking and shop tables.
		/// </summary>
		public Int32 BonusId1 {
			get {
				Initialize();
				return m_BonusId1;
			}
			protected set {
				m_BonusId1 = value;
			}
		}

		public Int32 BonusNum1 {
			get {
				Initialize();
				return m_BonusNum1;
			}
			protected set {
				m_BonusNum1 = value;
			}
		}

		public Int32 BonusId2 {
			get {
				Initialize();
				return m_BonusId2;
			}
			protected set {
				m_BonusId2 = value;
			}
		}

		public Int32 BonusNum2 {
			get {
				Initialize();
				return m_BonusNum2;
			}
			protected set {
				m_BonusNum2 = value;
			}
		}

		public Int32 BonusId3 {
			get {
				Initialize();
				return m_BonusId3;
			}
			protected set {
				m_BonusId3 = value;
			}
		}

		public Int32 BonusNum3 {
			get {
				Initialize();
				return m_BonusNum3;
			}
			protected set {
				m_BonusNum3 = value;
			}
		}

	    public LegionBargainConfig()
	    {
			// m_HasBonus is set to true before any loading runs.
			this.m_HasBonus = true;
	    }
		public override bool Initialize()
		{
			// Returns false once m_Initialized is set. Otherwise the columns are read first and
			// base.Initialize decides the result.
			if (m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The order of these reads does not matter, because each one fills a separate field
			// from its own named column.
			this.m_MinLevel = QueryInt("MinLevel");
			this.m_MaxLevel = QueryInt("MaxLevel");
			this.m_Weight = QueryInt("Weight");
			this.m_Price = QueryInt("Price");
			this.m_MidPrice = QueryInt("MidPrice");
			this.m_MinPrice = QueryInt("MinPrice");
			this.m_LimitedPrice = QueryInt("LimitedPrice");
			this.m_FirstMin = QueryInt("FirstMin");
			this.m_FirstMax = QueryInt("FirstMax");
			this.m_SecondMin = QueryInt("SecondMin");
			this.m_SecondMax = QueryInt("SecondMax");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
        }
	}
}

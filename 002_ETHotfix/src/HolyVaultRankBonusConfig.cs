/*
 * Specialises the shared rank-bonus category and row types for the holy vault table. The category
 * sets ConfigType so rows are built as HolyVaultRankBonusConfig, and it publishes itself through
 * Instance once base.EndInit finishes. Each row overrides Max and Min from RankBonusConfig, so
 * code written against the base type reads this table's bounds. Each row also adds three bonus
 * slots, each made of an ItemType, an id and an amount. All eleven columns are read together on
 * the first property access.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class HolyVaultRankBonusConfigCategory: RankBonusConfigCategory
	{
		public static HolyVaultRankBonusConfigCategory Instance;

		public override Type ConfigType => typeof(HolyVaultRankBonusConfig);

		public override string ConfigFile => "HolyVaultRankBonusConfig";
		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}

	public class HolyVaultRankBonusConfig: RankBonusConfig
	{
		protected int m_Max;
		/// <summary>
		/// Overrides the RankBonusConfig member, so code holding a base reference still triggers
		/// this row's lazy load when it reads Max.
		/// </summary>
		public override int Max {
			get {
				Initialize();
				return m_Max;
			}
			protected set {
				m_Max = value;
			}
		}

		protected int m_Min;
		public override int Min {
			get {
				Initialize();
				return m_Min;
			}
			protected set {
				m_Min = value;
			}
		}

		protected ETModel.ItemType m_BonusType1;
		/// <summary>
		/// Parsed with QueryEnum into ETModel.ItemType, so each slot's type arrives as an enum
		/// value rather than a raw integer.
		/// </summary>
		public ETModel.ItemType BonusType1 {
			get {
				Initialize();
				return m_BonusType1;
			}
			protected set {
				m_BonusType1 = value;
			}
		}

		protected int m_BonusId1;
		public int BonusId1 {
			get {
				Initialize();
				return m_BonusId1;
			}
			protected set {
				m_BonusId1 = value;
			}
		}

		protected int m_BonusNum1;
		public int BonusNum1 {
			get {
				Initialize();
				return m_BonusNum1;
			}
			protected set {
				m_BonusNum1 = value;
			}
		}

		protected ETModel.ItemType m_BonusType2;
		public ETModel.ItemType BonusType2 {
			get {
				Initialize();
				return m_BonusType2;
			}
			protected set {
				m_BonusType2 = value;
			}
		}

		protected int m_BonusId2;
		public int BonusId2 {
			get {
				Initialize();
				return m_BonusId2;
			}
			protected set {
				m_BonusId2 = value;
			}
		}

		protected int m_BonusNum2;
		public int BonusNum2 {
			get {
				Initialize();
				return m_BonusNum2;
			}
			protected set {
				m_BonusNum2 = value;
			}
		}

		protected ETModel.ItemType m_BonusType3;
		public ETModel.ItemType BonusType3 {
			get {
				Initialize();
				return m_BonusType3;
			}
			protected set {
				m_BonusType3 = value;
			}
		}

		protected int m_BonusId3;
		public int BonusId3 {
			get {
				Initialize();
				return m_BonusId3;
			}
			protected set {
				m_BonusId3 = value;
			}
		}

		protected int m_BonusNum3;
		public int BonusNum3 {
			get {
				Initialize();
				return m_BonusNum3;
			}
			protected set {
				m_BonusNum3 = value;
			}
		}

		public HolyVaultRankBonusConfig()
		{
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Max and Min go through their override setters, which only store the value; the bonus
			// columns are written straight to the fields.
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusType2 = QueryEnum<ETModel.ItemType>("BonusType2");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusType3 = QueryEnum<ETModel.ItemType>("BonusType3");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}

/*
 * Defines a weekly bonus table built on the rank-bonus bases. Each row has Max and Min plus three
 * bonus slots of item type, id and count. The category points its loader at LuckWeeklyBonusConfig,
 * with no subfolder, and exposes itself through the static Instance once EndInit completes. Rows
 * load lazily: any getter calls Initialize, which reads all eleven columns and then calls
 * RankBonusConfig.Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class LuckWeeklyBonusConfigCategory : RankBonusConfigCategory
	{
		public static LuckWeeklyBonusConfigCategory Instance;

		public override Type ConfigType { get => typeof(LuckWeeklyBonusConfig); }
		public override string ConfigFile { get => "LuckWeeklyBonusConfig"; }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class LuckWeeklyBonusConfig : RankBonusConfig
	{
		/// <summary>
		/// Max and Min override RankBonusConfig members, so base-class code that reads them through
		/// virtual dispatch gets this table's values.
		/// </summary>
		protected int m_Max;
		protected int m_Min;
		/// <summary>
		/// Slots list id before count, unlike the lode tables' count-then-id order; the column
		/// names, not the field order, decide what is read.
		/// </summary>
		protected ETModel.ItemType m_BonusType1;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected ETModel.ItemType m_BonusType2;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected ETModel.ItemType m_BonusType3;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		public override int Max
		{
			get
			{
				Initialize();
				return m_Max;
			}
			protected set
			{
				m_Max = value;
			}
		}
		public override int Min
		{
			get
			{
				Initialize();
				return m_Min;
			}
			protected set
			{
				m_Min = value;
			}
		}
		public ETModel.ItemType BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}
			protected set
			{
				m_BonusType1 = value;
			}
		}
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
		public ETModel.ItemType BonusType2
		{
			get
			{
				Initialize();
				return m_BonusType2;
			}
			protected set
			{
				m_BonusType2 = value;
			}
		}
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
		public ETModel.ItemType BonusType3
		{
			get
			{
				Initialize();
				return m_BonusType3;
			}
			protected set
			{
				m_BonusType3 = value;
			}
		}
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
		public LuckWeeklyBonusConfig()
		{
			// Rows in this rank-bonus table declare bonus columns.
			m_HasBonus = true;
		}
		public override bool Initialize()
		{
			// Later calls return false without touching the fields.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Max and Min are read first through their overriding setters; the bonus slots follow
			// as direct field writes.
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

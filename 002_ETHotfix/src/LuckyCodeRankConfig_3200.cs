/*
 * Uses the same row layout as LuckyCodeRankConfig (Max, Min and one bonus id and count), but reads
 * from Theme/LuckyCodeRankConfig_3200 into its own category and row types. Its static Instance is
 * separate from the unsuffixed table's, so callers must pick the matching category explicitly.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(1073742080)]
	public class LuckyCodeRankConfig_3200Category : RankBonusConfigCategory
	{
		/// <summary>
		/// Set in EndInit; stays null if this table is never loaded.
		/// </summary>
		public static LuckyCodeRankConfig_3200Category Instance;

		public override Type ConfigType { get => typeof(LuckyCodeRankConfig_3200); }
		public override string ConfigFile { get => "Theme/LuckyCodeRankConfig_3200"; }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class LuckyCodeRankConfig_3200 : RankBonusConfig
	{
		protected int m_Max;
		protected int m_Min;
		protected int m_BonusId1;
		protected int m_BonusNum1;

		public override int Max
		{
			get
			{
				// Triggers the one-time load of all four columns before returning Max.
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
		public LuckyCodeRankConfig_3200()
		{
			m_HasBonus = true;
		}
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				// Already loaded: no columns are re-read.
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Queries run in declaration order, with Max and Min going through setters and the
			// bonus columns going straight into fields.
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}

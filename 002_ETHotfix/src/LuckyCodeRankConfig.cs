/*
 * Defines the lucky-code rank table under Theme/. Its rows carry a Max and Min pair and one bonus
 * given by id and count, with no item-type column. The category publishes itself as Instance after
 * base.EndInit, and each row loads its four columns on the first getter call.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(1073742080)]
	public class LuckyCodeRankConfigCategory : RankBonusConfigCategory
	{
		public static LuckyCodeRankConfigCategory Instance;

		public override Type ConfigType { get => typeof(LuckyCodeRankConfig); }
		public override string ConfigFile { get => "Theme/LuckyCodeRankConfig"; }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class LuckyCodeRankConfig : RankBonusConfig
	{
		protected int m_Max;
		protected int m_Min;
		/// <summary>
		/// Only one bonus slot; unlike the weekly table there is no BonusType1 column.
		/// </summary>
		protected int m_BonusId1;
		protected int m_BonusNum1;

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
		public LuckyCodeRankConfig()
		{
			// Flags the row as carrying bonus columns for the base class.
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
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}

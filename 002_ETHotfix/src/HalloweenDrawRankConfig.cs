/*
 * Defines the Halloween draw ranking reward table. Its shape matches the bubble ranking table: a
 * RankGroupBonusConfigCategory that names the row class and resource path, and RankBonusConfig
 * rows with Group, Max, Min and five bonus id and count pairs. No column is read until a getter
 * calls Initialize. The first such call copies all thirteen integer columns through QueryInt
 * before deferring to the base class. Once base.EndInit has returned, the category sets the static
 * Instance for callers.
 */
using System;

namespace ETHotfix
{
	/// <summary>
	///抽成排行榜奖励
	/// </summary>

	[ETModel.Config(1073742080)]
	public class HalloweenDrawRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// This stays null until EndInit has run, and a later instance that finishes EndInit
		/// overwrites it.
		/// </summary>
		public static HalloweenDrawRankConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(HalloweenDrawRankConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/HalloweenDrawRankConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			// Setting Instance after base.EndInit means callers never receive a category whose
			// base setup failed partway.
			Instance = this;
		}
	}

	/// <summary>
	///抽成排行榜奖励
	/// </summary>

	public class HalloweenDrawRankConfig : RankBonusConfig
	{
		protected int m_Group;
		/// <summary>
		/// Max and Min are stored as given, and no check on their order is made here.
		/// </summary>
		protected int m_Max;
		protected int m_Min;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;
		protected int m_BonusId5;
		protected int m_BonusNum5;

		public override int Group
		{
			get
			{
				// The first getter call on a row triggers the whole column copy.
				Initialize();
				return m_Group;
			}
			protected set => m_Group = value;
		}

		public override int Max
		{
			get
			{
				Initialize();
				return m_Max;
			}
			protected set => m_Max = value;
		}

		public override int Min
		{
			get
			{
				Initialize();
				return m_Min;
			}
			protected set => m_Min = value;
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set => m_BonusId1 = value;
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set => m_BonusNum1 = value;
		}

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set => m_BonusId2 = value;
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set => m_BonusNum2 = value;
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set => m_BonusId3 = value;
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set => m_BonusNum3 = value;
		}

		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set => m_BonusId4 = value;
		}

		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set => m_BonusNum4 = value;
		}

		public int BonusId5
		{
			get
			{
				Initialize();
				return m_BonusId5;
			}
			protected set => m_BonusId5 = value;
		}

		public int BonusNum5
		{
			get
			{
				Initialize();
				return m_BonusNum5;
			}
			protected set => m_BonusNum5 = value;
		}


		public HalloweenDrawRankConfig()
		{
			// Rank rows are flagged as carrying bonuses.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Repeat calls stop here with false, so values loaded earlier stay as they are.
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			// The base class runs after all fields hold their column values, and its result is
			// returned unchanged.
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// The setters used here do not call Initialize, which is what lets this method fill
			// the row without looping.
			Group = base.QueryInt("Group");

			Max = base.QueryInt("Max");

			Min = base.QueryInt("Min");

			m_BonusId1 = base.QueryInt("BonusId1");

			m_BonusNum1 = base.QueryInt("BonusNum1");

			m_BonusId2 = base.QueryInt("BonusId2");

			m_BonusNum2 = base.QueryInt("BonusNum2");

			m_BonusId3 = base.QueryInt("BonusId3");

			m_BonusNum3 = base.QueryInt("BonusNum3");

			// The fourth and fifth pairs are read like the first three.
			m_BonusId4 = base.QueryInt("BonusId4");

			m_BonusNum4 = base.QueryInt("BonusNum4");

			m_BonusId5 = base.QueryInt("BonusId5");

			m_BonusNum5 = base.QueryInt("BonusNum5");
		}
	}
}

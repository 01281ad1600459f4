/*
 * Defines a client-side table of rank reward rows and the category that loads it. The category
 * names the row type and the data file path. After base.EndInit finishes, it publishes itself in
 * the static Instance field. Each GodFallRankRewardConfig row exposes Max and Min as overrides of
 * RankBonusConfig members, plus three BonusId/BonusNum pairs. All of these fill lazily on the
 * first property read, through Initialize and InitializeGeneratedFields.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AConfigComponet.CLIENT)]
	public class GodFallRankRewardConfigCategory : RankBonusConfigCategory 
	{
		public static GodFallRankRewardConfigCategory Instance;
		public override Type ConfigType { get { return typeof(GodFallRankRewardConfig); }}
		public override string ConfigFile { get { return "GodFall/GodFallRankRewardConfig"; }}

		public override void EndInit()
		{
			base.EndInit();
			// Instance stays null until this assignment, so callers must not read it before this
			// category's EndInit has run; if EndInit ran on a second category object, that object
			// would replace the first.
			Instance = this;
		}
	}

	public class GodFallRankRewardConfig : RankBonusConfig
	{
		protected int m_Max;
		/// <summary>
		/// Because Max and Min override base members, a read through a RankBonusConfig reference
		/// also reaches this getter and triggers the lazy fill.
		/// </summary>
		public override int Max
		{
			get
			{
				Initialize();
				return this.m_Max;
			}

			protected set
			{
				this.m_Max = value;
			}
		}
		protected int m_Min;
		public override int Min
		{
			get
			{
				Initialize();
				return this.m_Min;
			}

			protected set
			{
				this.m_Min = value;
			}
		}
		protected int m_BonusId1;
		public int BonusId1
		{
			get
			{
				Initialize();
				return this.m_BonusId1;
			}

			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get
			{
				Initialize();
				return this.m_BonusNum1;
			}

			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				Initialize();
				return this.m_BonusId2;
			}

			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				Initialize();
				return this.m_BonusNum2;
			}

			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				Initialize();
				return this.m_BonusId3;
			}

			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				Initialize();
				return this.m_BonusNum3;
			}

			protected set
			{
				this.m_BonusNum3 = value;
			}
		}

		public GodFallRankRewardConfig()
		{
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if(this.m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Max = this.QueryInt("Max");
			this.Min = this.QueryInt("Min");
			this.BonusId1 = this.QueryInt("BonusId1");
			this.BonusNum1 = this.QueryInt("BonusNum1");
			this.BonusId2 = this.QueryInt("BonusId2");
			this.BonusNum2 = this.QueryInt("BonusNum2");
			this.BonusId3 = this.QueryInt("BonusId3");
			this.BonusNum3 = this.QueryInt("BonusNum3");
		}
	}
}

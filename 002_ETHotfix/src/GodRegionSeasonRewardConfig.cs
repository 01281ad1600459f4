/*
 * Defines a client-side season reward table whose rows extend AServerBonusConfig with three
 * BonusId/BonusNum pairs. The category reports the row type and file name, and it publishes itself
 * in the static Instance after base.EndInit. Every getter calls Initialize, so the first read
 * loads all six integers. Once m_Initialized is set, later reads skip the fill and return the
 * stored values.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AConfigComponet.CLIENT)]
	public class GodRegionSeasonRewardConfigCategory : ACategory<GodRegionSeasonRewardConfig> 
	{
		public static GodRegionSeasonRewardConfigCategory Instance;
		public override Type ConfigType { get { return typeof(GodRegionSeasonRewardConfig); }}
		public override string ConfigFile { get { return "GodRegionSeasonRewardConfig"; }}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// These six properties are plain members, not overrides, so they can be reached only through a
	/// GodRegionSeasonRewardConfig reference.
	/// </summary>
	public class GodRegionSeasonRewardConfig : AServerBonusConfig
	{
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

		public GodRegionSeasonRewardConfig()
		{
			// m_HasBonus is set to true in the constructor, before any column has been read.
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
			// Each reward slot is two separate columns, an id and a number, read in slot order 1
			// to 3.
			this.BonusId1 = this.QueryInt("BonusId1");
			this.BonusNum1 = this.QueryInt("BonusNum1");
			this.BonusId2 = this.QueryInt("BonusId2");
			this.BonusNum2 = this.QueryInt("BonusNum2");
			this.BonusId3 = this.QueryInt("BonusId3");
			this.BonusNum3 = this.QueryInt("BonusNum3");
		}
	}
}

/*
 * Defines a client-side daily reward table whose rows extend AServerBonusConfig and add one
 * BonusId/BonusNum pair. The category reports the row type and file and sets the static Instance
 * after base.EndInit. Row fields load on the first read through Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AConfigComponet.CLIENT)]
	public class GodRegionDailyRewardConfigCategory : ACategory<GodRegionDailyRewardConfig> 
	{
		public static GodRegionDailyRewardConfigCategory Instance;
		public override Type ConfigType { get { return typeof(GodRegionDailyRewardConfig); }}
		public override string ConfigFile { get { return "GodRegionDailyRewardConfig"; }}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// This row derives from AServerBonusConfig rather than IConfig, and its Initialize still ends
	/// by calling the base version after its own two columns are read.
	/// </summary>
	public class GodRegionDailyRewardConfig : AServerBonusConfig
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

		public GodRegionDailyRewardConfig()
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
			this.BonusId1 = this.QueryInt("BonusId1");
			this.BonusNum1 = this.QueryInt("BonusNum1");
		}
	}
}

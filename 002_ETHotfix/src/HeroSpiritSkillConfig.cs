/*
 * Registers the hero spirit skill table as a category that publishes itself in the static Instance
 * during EndInit. Each row maps to HeroSpiritSkillConfig, whose single Needs array loads on first
 * read.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class HeroSpiritSkillConfigCategory: ETModel.ACategory<HeroSpiritSkillConfig>
	{
		public static HeroSpiritSkillConfigCategory Instance;

		public override Type ConfigType => typeof(HeroSpiritSkillConfig);

		public override string ConfigFile => "HeroSpiritSkillConfig";
		public override void EndInit()
		{
			base.EndInit();

			// Instance is assigned only after base.EndInit returns, so it stays unset if the base
			// step throws; a later category instance replaces it.
			Instance = this;
		}
	}

	public class HeroSpiritSkillConfig: ETModel.IConfig
	{
		protected int[] m_Needs;
		public int[] Needs {
			get {
				Initialize();
				return m_Needs;
			}
			protected set {
				m_Needs = value;
			}
		}

		public HeroSpiritSkillConfig()
		{
			m_HasBonus = false;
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
			m_Needs = QueryIntArrayS("Needs");
		}
	}
}

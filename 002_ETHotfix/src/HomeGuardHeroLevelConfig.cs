/*
 * Loads the home guard hero level table into a category reachable through Instance after EndInit.
 * Rows hold a Fix64 damage value, an attack count and a Fix64 main skill effect. The three columns
 * are read together the first time any property is accessed.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class HomeGuardHeroLevelConfigCategory: ETModel.ACategory<HomeGuardHeroLevelConfig>
	{
		public static HomeGuardHeroLevelConfigCategory Instance;

		public override Type ConfigType => typeof(HomeGuardHeroLevelConfig);

		public override string ConfigFile => "HomeGuardHeroLevelConfig";
		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}

	public class HomeGuardHeroLevelConfig: ETModel.IConfig
	{
		protected global::Fix64 m_NormalDamage;
		/// <summary>
		/// Read with QueryFix64, so damage stays in Fix64, like the debuff values, instead of
		/// float.
		/// </summary>
		public global::Fix64 NormalDamage {
			get {
				Initialize();
				return m_NormalDamage;
			}
			protected set {
				m_NormalDamage = value;
			}
		}

		protected int m_AtkCount;
		public int AtkCount {
			get {
				Initialize();
				return m_AtkCount;
			}
			protected set {
				m_AtkCount = value;
			}
		}

		protected global::Fix64 m_MainSkillEff;
		public global::Fix64 MainSkillEff {
			get {
				Initialize();
				return m_MainSkillEff;
			}
			protected set {
				m_MainSkillEff = value;
			}
		}

		public HomeGuardHeroLevelConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// The m_Initialized check makes every call after the first a no-op that returns false.
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_NormalDamage = QueryFix64("NormalDamage");
			m_AtkCount = QueryInt("AtkCount");
			m_MainSkillEff = QueryFix64("MainSkillEff");
		}
	}
}

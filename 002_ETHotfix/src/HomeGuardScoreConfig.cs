/*
 * Maps each home guard score row to a single Score integer loaded on first access. The category
 * publishes itself as Instance once its base EndInit has run.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class HomeGuardScoreConfigCategory: ETModel.ACategory<HomeGuardScoreConfig>
	{
		public static HomeGuardScoreConfigCategory Instance;

		public override Type ConfigType => typeof(HomeGuardScoreConfig);

		public override string ConfigFile => "HomeGuardScoreConfig";
		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}

	public class HomeGuardScoreConfig: ETModel.IConfig
	{
		protected int m_Score;
		/// <summary>
		/// Even this single-column row loads through Initialize on each getter call, so the first
		/// read of Score fills the field.
		/// </summary>
		public int Score {
			get {
				Initialize();
				return m_Score;
			}
			protected set {
				m_Score = value;
			}
		}

		public HomeGuardScoreConfig()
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
			m_Score = QueryInt("Score");
		}
	}
}

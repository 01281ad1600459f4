/*
 * Maps each row of HolyVault/HolyVaultDrawLevelConfig to a difficulty integer and a level integer,
 * both read on first access. The loaded table is exposed through the static Instance set in
 * EndInit.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class HolyVaultDrawLevelConfigCategory: ETModel.ACategory<HolyVaultDrawLevelConfig>
	{
		public static HolyVaultDrawLevelConfigCategory Instance;

		public override Type ConfigType => typeof(HolyVaultDrawLevelConfig);

		public override string ConfigFile => "HolyVault/HolyVaultDrawLevelConfig";
		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}

	public class HolyVaultDrawLevelConfig: ETModel.IConfig
	{
		protected int m_Difficulty;
		public int Difficulty {
			get {
				Initialize();
				return m_Difficulty;
			}
			protected set {
				m_Difficulty = value;
			}
		}

		protected int m_Level;
		/// <summary>
		/// Like every getter here, reading Level triggers Initialize, so the first read of either
		/// property loads both columns.
		/// </summary>
		public int Level {
			get {
				Initialize();
				return m_Level;
			}
			protected set {
				m_Level = value;
			}
		}

		public HolyVaultDrawLevelConfig()
		{
			// The row has no bonus columns, so the flag is false.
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
			m_Difficulty = QueryInt("Difficulty");
			m_Level = QueryInt("Level");
		}
	}
}

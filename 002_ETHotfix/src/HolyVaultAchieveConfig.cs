/*
 * Pairs a category that loads HolyVault/HolyVaultAchieveConfig with a row type carrying three
 * bonus id and amount pairs. The category exposes itself through a static Instance, which is set
 * only after EndInit has finished its base work. Each row fills its six integers the first time
 * any of them is read.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class HolyVaultAchieveConfigCategory: ETModel.ACategory<HolyVaultAchieveConfig>
	{
		public static HolyVaultAchieveConfigCategory Instance;

		public override Type ConfigType => typeof(HolyVaultAchieveConfig);

		/// <summary>
		/// The path includes a HolyVault subfolder, unlike the root-level hero spirit and home
		/// guard tables.
		/// </summary>
		public override string ConfigFile => "HolyVault/HolyVaultAchieveConfig";
		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}

	public class HolyVaultAchieveConfig: ETModel.IConfig
	{
		protected int m_BonusId1;
		public int BonusId1 {
			get {
				Initialize();
				return m_BonusId1;
			}
			protected set {
				m_BonusId1 = value;
			}
		}

		protected int m_BonusNum1;
		public int BonusNum1 {
			get {
				Initialize();
				return m_BonusNum1;
			}
			protected set {
				m_BonusNum1 = value;
			}
		}

		protected int m_BonusId2;
		public int BonusId2 {
			get {
				Initialize();
				return m_BonusId2;
			}
			protected set {
				m_BonusId2 = value;
			}
		}

		protected int m_BonusNum2;
		public int BonusNum2 {
			get {
				Initialize();
				return m_BonusNum2;
			}
			protected set {
				m_BonusNum2 = value;
			}
		}

		protected int m_BonusId3;
		public int BonusId3 {
			get {
				Initialize();
				return m_BonusId3;
			}
			protected set {
				m_BonusId3 = value;
			}
		}

		protected int m_BonusNum3;
		public int BonusNum3 {
			get {
				Initialize();
				return m_BonusNum3;
			}
			protected set {
				m_BonusNum3 = value;
			}
		}

		public HolyVaultAchieveConfig()
		{
			// Rows carry bonus columns, so the flag is set true in the constructor instead of
			// coming from the data.
			m_HasBonus = true;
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
			// The three slots are read as separate id and amount integers in slot order; nothing
			// here ties an amount to a nonzero id.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}

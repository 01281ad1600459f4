/*
 * Loads the holy vault debuff table and maps each row to two check and value pairs: checks are
 * integers, and values are Fix64 rather than float. As in the other tables, rows read their
 * columns on the first property access. The category publishes itself as Instance at the end of
 * EndInit.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class HolyVaultDebuffConfigCategory: ETModel.ACategory<HolyVaultDebuffConfig>
	{
		public static HolyVaultDebuffConfigCategory Instance;

		public override Type ConfigType => typeof(HolyVaultDebuffConfig);

		public override string ConfigFile => "HolyVault/HolyVaultDebuffConfig";
		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}

	public class HolyVaultDebuffConfig: ETModel.IConfig
	{
		protected int m_Check1;
		public int Check1 {
			get {
				Initialize();
				return m_Check1;
			}
			protected set {
				m_Check1 = value;
			}
		}

		/// <summary>
		/// Stored as global::Fix64 from QueryFix64, so arithmetic on it uses that type instead of
		/// floating point.
		/// </summary>
		protected global::Fix64 m_Value1;
		public global::Fix64 Value1 {
			get {
				Initialize();
				return m_Value1;
			}
			protected set {
				m_Value1 = value;
			}
		}

		protected int m_Check2;
		public int Check2 {
			get {
				Initialize();
				return m_Check2;
			}
			protected set {
				m_Check2 = value;
			}
		}

		protected global::Fix64 m_Value2;
		public global::Fix64 Value2 {
			get {
				Initialize();
				return m_Value2;
			}
			protected set {
				m_Value2 = value;
			}
		}

		public HolyVaultDebuffConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Once initialized, the row is never re-read, even if this method is called again.
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Check1 = QueryInt("Check1");
			m_Value1 = QueryFix64("Value1");
			m_Check2 = QueryInt("Check2");
			m_Value2 = QueryFix64("Value2");
		}
	}
}

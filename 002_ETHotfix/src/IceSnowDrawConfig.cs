/*
 * Specialises the theme draw category and row for the ice snow table under Theme/. Rows override
 * Loops, No and Name from ThemeConfig, so theme code reads them through the base type. Rows also
 * add a quality and one bonus id and amount pair. All six columns load together on the first
 * property read. The category is published as Instance at the end of EndInit.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class IceSnowDrawConfigCategory: ThemeConfigCategory
	{
		public static IceSnowDrawConfigCategory Instance;

		public override Type ConfigType => typeof(IceSnowDrawConfig);

		public override string ConfigFile => "Theme/IceSnowDrawConfig";
		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}

	public class IceSnowDrawConfig: ThemeConfig
	{
		protected int m_Loops;
		public override int Loops {
			get {
				Initialize();
				return m_Loops;
			}
			protected set {
				m_Loops = value;
			}
		}

		protected int m_No;
		public override int No {
			get {
				Initialize();
				return m_No;
			}
			protected set {
				m_No = value;
			}
		}

		protected int m_Quality;
		/// <summary>
		/// Declared without override, unlike Loops, No and Name, so this property is only reachable
		/// through an IceSnowDrawConfig reference.
		/// </summary>
		public int Quality {
			get {
				Initialize();
				return m_Quality;
			}
			protected set {
				m_Quality = value;
			}
		}

		protected string m_Name;
		public override string Name {
			get {
				Initialize();
				return m_Name;
			}
			protected set {
				m_Name = value;
			}
		}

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

		public IceSnowDrawConfig()
		{
			// The flag is true because each row carries BonusId1 and BonusNum1.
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
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			m_Quality = QueryInt("Quality");
			Name = QueryString("Name");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}

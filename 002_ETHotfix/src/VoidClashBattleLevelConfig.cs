/*
 * Loads rows from "Theme/VoidClashBattleLevelConfig" through a plain ACategory, which is published
 * through Instance after base.EndInit. Each row exposes one int, Level, read from its column the
 * first time the getter runs. These rows carry no bonus data.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class VoidClashBattleLevelConfigCategory : ETModel.ACategory<VoidClashBattleLevelConfig>
	{
		public static VoidClashBattleLevelConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(VoidClashBattleLevelConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/VoidClashBattleLevelConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class VoidClashBattleLevelConfig : ETModel.IConfig
	{
		protected int m_Level;
		public int Level
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
				m_Level = value;
			}
		}
		public VoidClashBattleLevelConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Once m_Initialized is true, the call returns false and Level keeps the value read the
		/// first time.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Level = QueryInt("Level");
		}
	}
}

/*
 * Loads rows from "Theme/VoidClashHeroConfig" through a plain ACategory, which is published
 * through Instance after base.EndInit. Each row holds one int array, Heros, read with
 * QueryIntArrayS the first time the getter runs. These rows carry no bonus data.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class VoidClashHeroConfigCategory : ETModel.ACategory<VoidClashHeroConfig>
	{
		public static VoidClashHeroConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(VoidClashHeroConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/VoidClashHeroConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class VoidClashHeroConfig : ETModel.IConfig
	{
		protected int[] m_Heros;
		/// <summary>
		/// Returns the stored array, not a copy, so changes made by a caller persist in the row.
		/// </summary>
		public int[] Heros
		{
			get
			{
				Initialize();
				return m_Heros;
			}
			protected set
			{
				m_Heros = value;
			}
		}
		public VoidClashHeroConfig()
		{
			m_HasBonus = false;
		}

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
			m_Heros = QueryIntArrayS("Heros");
		}
	}
}

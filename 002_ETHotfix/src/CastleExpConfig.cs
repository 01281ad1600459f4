/*
 * Maps the CastleExpConfig file to rows holding an Exp value and a FreeRollBackTimes count, each
 * read lazily when a getter calls Initialize. The category exposes itself as the static Instance
 * after loading.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config]
    public class CastleExpConfigCategory : ACategory<CastleExpConfig>
    {
        public override System.Type ConfigType => typeof(CastleExpConfig);

        public static CastleExpConfigCategory Instance;

        public override string ConfigFile => "CastleExpConfig";

        public override void EndInit()
        {
            base.EndInit();
			// Assigned only after base.EndInit returns.
			Instance = this;
        }
	}

	public class CastleExpConfig: IConfig
	{
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Exp = QueryInt("Exp");
			m_FreeRollBackTimes = QueryInt("FreeRollBackTimes");
		}

		protected int m_Exp;

		public int Exp
		{
			get
			{
				Initialize();
				return m_Exp;
			}
			protected set
			{
				m_Exp = value;
			}
		}
		protected int m_FreeRollBackTimes;

		public int FreeRollBackTimes
		{
			get
			{
				Initialize();
				return m_FreeRollBackTimes;
			}
			protected set
			{
				m_FreeRollBackTimes = value;
			}
		}

		public CastleExpConfig()
		{
			// False, since these rows have no bonus columns.
			m_HasBonus = false;
		}

		/// <summary>
		/// This row derives from IConfig, so base.Initialize here is the IConfig version, not
		/// ThemeConfig's.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

#pragma warning disable
			InitializeGeneratedFields();
#pragma warning restore

			return base.Initialize();
		}
	}
}

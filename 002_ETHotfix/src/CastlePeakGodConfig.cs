/*
 * Holds per-row stat and amount figures: flat Atk and Hp as ints, AtkP and HpP as floats, and Gold
 * and Essence as ints. Each property's getter calls Initialize, so all six columns are read
 * together on first access of an uninitialized row. The category sets the static Instance after
 * its base EndInit.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config]
    public class CastlePeakGodConfigCategory : ACategory<CastlePeakGodConfig>
    {
        public override System.Type ConfigType => typeof(CastlePeakGodConfig);

        public static CastlePeakGodConfigCategory Instance;

        public override string ConfigFile => "CastlePeakGodConfig";

        public override void EndInit()
        {
            base.EndInit();
			Instance = this;
        }
	}

	public class CastlePeakGodConfig: IConfig
	{
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Atk = QueryInt("Atk");
			// AtkP and HpP are the only float columns here, read with QueryFloat; the others are
			// read as int.
			m_AtkP = QueryFloat("AtkP");
			m_Hp = QueryInt("Hp");
			m_HpP = QueryFloat("HpP");
			m_Gold = QueryInt("Gold");
			m_Essence = QueryInt("Essence");
		}

		protected int m_Atk;

		public int Atk
		{
			get
			{
				Initialize();
				return m_Atk;
			}
			protected set
			{
				m_Atk = value;
			}
		}
		protected float m_AtkP;

		public float AtkP
		{
			get
			{
				Initialize();
				return m_AtkP;
			}
			protected set
			{
				m_AtkP = value;
			}
		}
		protected int m_Hp;

		public int Hp
		{
			get
			{
				Initialize();
				return m_Hp;
			}
			protected set
			{
				m_Hp = value;
			}
		}
		protected float m_HpP;

		public float HpP
		{
			get
			{
				Initialize();
				return m_HpP;
			}
			protected set
			{
				m_HpP = value;
			}
		}
		protected int m_Gold;

		public int Gold
		{
			get
			{
				Initialize();
				return m_Gold;
			}
			protected set
			{
				m_Gold = value;
			}
		}
		protected int m_Essence;

		public int Essence
		{
			get
			{
				Initialize();
				return m_Essence;
			}
			protected set
			{
				m_Essence = value;
			}
		}

		public CastlePeakGodConfig()
		{
			// False, since the row has no BonusId/BonusNum columns.
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Returns false without re-reading when the row is already marked initialized.
			if (m_Initialized)
				return false;

#pragma warning disable
			InitializeGeneratedFields();
#pragma warning restore

			return base.Initialize();
		}
	}
}

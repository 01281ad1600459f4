/*
 * Loads the RiftPowerConfig table, where each row maps a Power value to a Level, both read with
 * QueryInt on first access. RiftPowerConfigCategory publishes itself as Instance after base
 * EndInit, and the constructor marks rows as having no bonus.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.ClientH | AppType.ClientM | AppType.Server))]
	public class RiftPowerConfigCategory: ACategory<RiftPowerConfig>
	{
		public static RiftPowerConfigCategory Instance;
	
		public override Type ConfigType
		{
			get { return typeof (RiftPowerConfig); }
		}

		public override string ConfigFile
		{
			get { return "RiftPowerConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class RiftPowerConfig: IConfig
    {
		protected int m_Power;
		protected int m_Level;

		public int Power
		{
			get
			{
				Initialize();
				return m_Power;
			}

			protected set { m_Power = value; }
		}

		public int Level
		{
			get
			{
				Initialize();
				return m_Level;
			}

			protected set { m_Level = value; }
		}

		public RiftPowerConfig()
        {
			m_HasBonus = false;
		}

        /// <summary>
        /// Returns false once m_Initialized is set, which skips the two column reads.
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
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			m_Power = QueryInt("Power");
			m_Level = QueryInt("Level");
		}
	}
}

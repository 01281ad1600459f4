/*
 * Loads the SecretMapArchieveConfig table, whose rows give a Chapter, a FinishValue and a Rewards
 * int array read with QueryIntArrayS. SecretMapArchieveConfigCategory sets Instance after its base
 * EndInit. Each row loads all three values on first access, and its constructor marks it as having
 * no bonus.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.ClientH | AppType.ClientM | AppType.Server))]
	public class SecretMapArchieveConfigCategory: ACategory<SecretMapArchieveConfig>
	{
		public static SecretMapArchieveConfigCategory Instance;
	
		public override Type ConfigType
		{
			get { return typeof (SecretMapArchieveConfig); }
		}

		public override string ConfigFile
		{
			get { return "SecretMapArchieveConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class SecretMapArchieveConfig: IConfig
    {
		protected int m_Chapter;
		protected int m_FinishValue;
		protected int[] m_Rewards;

		public int Chapter
		{
			get
			{
				Initialize();
				return m_Chapter;
			}

			protected set { m_Chapter = value; }
		}

		public int FinishValue
		{
			get
			{
				Initialize();
				return m_FinishValue;
			}

			protected set { m_FinishValue = value; }
		}
		/// <summary>
		/// Returns the stored array itself, so changing its elements changes the shared config row
		/// for every reader.
		/// </summary>
		public int[] Rewards
		{
			get
			{
				Initialize();
				return m_Rewards;
			}

			protected set { m_Rewards = value; }
		}
		public SecretMapArchieveConfig()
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
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			m_Chapter = QueryInt("Chapter");
			m_FinishValue = QueryInt("FinishValue");
			m_Rewards = QueryIntArrayS("Rewards");
		}
	}
}

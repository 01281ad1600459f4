/*
 * Loads a single-column table from "Cluster/Config/VipJoinConfig" whose rows expose one string,
 * Type, read lazily on first access. The category is a plain ACategory and publishes itself
 * through Instance after base.EndInit.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(4095)]
	public class VipJoinConfigCategory : ETModel.ACategory<VipJoinConfig>
	{
		public static VipJoinConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(VipJoinConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Cluster/Config/VipJoinConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class VipJoinConfig : ETModel.IConfig
	{
		/// <summary>
		/// Type here is a string column fetched with QueryString, unlike the int Type in
		/// UnlockConfig.
		/// </summary>
		protected string m_Type;
		public string Type
		{
			get
			{
				Initialize();
				return m_Type;
			}
			protected set
			{
				m_Type = value;
			}
		}
		/// <summary>
		/// Rows of this table carry no bonus data.
		/// </summary>
		public VipJoinConfig()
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
			m_Type = QueryString("Type");
		}
	}
}

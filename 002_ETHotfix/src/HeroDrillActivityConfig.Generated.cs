/*
 * Declares a category for hero drill activity settings and its row type, which holds a group
 * number and an enabled flag. The category publishes itself in Instance after base.EndInit. Each
 * row fills both fields on the first getter call through Initialize, reading Group with QueryInt
 * and Enabled with QueryBoolean.
 */
namespace ETHotfix
{
	using ETModel;
	
	[ConfigAttribute(-1073741568)]
	public class HeroDrillActivityConfigCategory : ACategory<HeroDrillActivityConfig>
	{
		/// <summary>
		/// 静态实例。
		/// </summary>
		public static HeroDrillActivityConfigCategory Instance;

		/// <inheritdoc />
		public override System.Type ConfigType
		{
			get { return typeof(HeroDrillActivityConfig); }
		}
		
		/// <inheritdoc />
		public override string ConfigFile
		{
			get { return "Theme/HeroDrillActivityConfig"; }
		}

		/// <inheritdoc />
		public override void EndInit()
		{
			base.EndInit();
			// Instance is null until base.EndInit has returned.
			Instance = this;
		}
	}
	
	public class HeroDrillActivityConfig : IConfig
	{
		// 英雄训练组
		protected int m_Group;

		public int Group
		{
		    get
		    {
				Initialize();
				return m_Group;
			}

		    protected set { m_Group = value; }
		}

		// 是否开启
		protected bool m_Enabled;

		public bool Enabled
		{
		    get
		    {
				// Until the first read, m_Enabled holds false, and only this getter's Initialize
				// call loads the stored value.
				Initialize();
				return m_Enabled;
			}

		    protected set { m_Enabled = value; }
		}
		
		/// <inheritdoc />
		public HeroDrillActivityConfig()
		{
			m_HasBonus = false;
		}

		/// <inheritdoc />
		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Group = QueryInt("Group");
			// Enabled is the only value here read with QueryBoolean; Group uses QueryInt.
			m_Enabled = QueryBoolean("Enabled");
		}

		#region Core
		#pragma warning restore 1591
		#pragma warning restore 109
		#pragma warning disable 1591
		#pragma warning disable 672
		#pragma warning disable 114

		#endregion
	}
}

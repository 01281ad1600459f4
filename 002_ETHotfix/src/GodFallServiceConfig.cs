/*
 * Defines the client-side category and row type for a table with two integer columns,
 * CrossServerMin and CrossServerMax. The category points at its data file and sets the static
 * Instance after base.EndInit. Each row fills both fields on its first property read, through
 * Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AConfigComponet.CLIENT)]
	public class GodFallServiceConfigCategory : ACategory<GodFallServiceConfig> 
	{
		public static GodFallServiceConfigCategory Instance;
		public override Type ConfigType { get { return typeof(GodFallServiceConfig); }}
		public override string ConfigFile { get { return "GodFall/GodFallServiceConfig"; }}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class GodFallServiceConfig : IConfig
	{
		protected int m_CrossServerMin;
		public int CrossServerMin
		{
			get
			{
				Initialize();
				return this.m_CrossServerMin;
			}

			protected set
			{
				this.m_CrossServerMin = value;
			}
		}
		protected int m_CrossServerMax;
		public int CrossServerMax
		{
			get
			{
				Initialize();
				return this.m_CrossServerMax;
			}

			protected set
			{
				this.m_CrossServerMax = value;
			}
		}

		public GodFallServiceConfig()
		{
			// This row has no bonus columns, so m_HasBonus is set to false.
			this.m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if(this.m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Both values are stored exactly as read, with no ordering check between them.
			this.CrossServerMin = this.QueryInt("CrossServerMin");
			this.CrossServerMax = this.QueryInt("CrossServerMax");
		}
	}
}

/*
 * Reads "ExploreShowConfig" into rows with two integer arrays, NewItem and UpItem. The category is
 * published through Instance after EndInit. A row fills both arrays via Initialize on its first
 * property read.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public partial class ExploreShowConfigCategory: ACategory< ExploreShowConfig>
	{
		public static ExploreShowConfigCategory Instance;

		public override System.Type ConfigType
		{
			get{ return typeof(ExploreShowConfig); }
		}

		public override string ConfigFile
		{
			get{ return "ExploreShowConfig";}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public partial class ExploreShowConfig: IConfig
	{
		public ExploreShowConfig() 
		{
this.m_HasBonus = false;

		}

		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();

			return base.Initialize();
		}

		



		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			 this.m_NewItem = base.QueryIntArrayS("NewItem");
			 this.m_UpItem = base.QueryIntArrayS("UpItem");
		}



		/// <summary>
		/// The getter returns the stored array, so changing its elements changes the cached row
		/// data for every later caller.
		/// </summary>
		protected int[] m_NewItem { get; set; }
		public int[] NewItem { get { Initialize(); return this.m_NewItem; } protected set { this.m_NewItem = value; } }
		protected int[] m_UpItem { get; set; }
		public int[] UpItem { get { Initialize(); return this.m_UpItem; } protected set { this.m_UpItem = value; } }
	}
}

/*
 * Maps the table "EngramForgeItemUpConfig" to rows with three integer columns: SameItem,
 * AwakenItem1 and AwakenItem2. The category exposes itself as Instance after EndInit. Each row
 * reads all three columns through Initialize the first time any of its properties is accessed.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public partial class EngramForgeItemUpConfigCategory: ACategory< EngramForgeItemUpConfig>
	{
		public static EngramForgeItemUpConfigCategory Instance;

		public override System.Type ConfigType
		{
			get{ return typeof(EngramForgeItemUpConfig); }
		}

		public override string ConfigFile
		{
			get{ return "EngramForgeItemUpConfig";}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit, so code reading Instance sees a category whose base
			// setup is done.
			Instance = this;
		}
	}

	public partial class EngramForgeItemUpConfig: IConfig
	{
		public EngramForgeItemUpConfig() 
		{
this.m_HasBonus = false;

		}

		/// <summary>
		/// Only a call made while m_Initialized is false queries the three columns. Any other call
		/// returns false.
		/// </summary>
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
			 // The three queries run together, so reading AwakenItem2 first also fills SameItem
			 // and AwakenItem1.
			 this.m_SameItem = base.QueryInt("SameItem");
			 this.m_AwakenItem1 = base.QueryInt("AwakenItem1");
			 this.m_AwakenItem2 = base.QueryInt("AwakenItem2");
		}



		protected int m_SameItem { get; set; }
		public int SameItem { get { Initialize(); return this.m_SameItem; } protected set { this.m_SameItem = value; } }
		protected int m_AwakenItem1 { get; set; }
		public int AwakenItem1 { get { Initialize(); return this.m_AwakenItem1; } protected set { this.m_AwakenItem1 = value; } }
		protected int m_AwakenItem2 { get; set; }
		public int AwakenItem2 { get { Initialize(); return this.m_AwakenItem2; } protected set { this.m_AwakenItem2 = value; } }
	}
}

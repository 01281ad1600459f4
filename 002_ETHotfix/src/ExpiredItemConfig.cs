/*
 * Reads "ExpiredItemConfig" into rows holding an item id and an item count. The category sets
 * Instance once base.EndInit has returned. Each row queries both columns the first time either
 * property is read.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public partial class ExpiredItemConfigCategory: ACategory< ExpiredItemConfig>
	{
		public static ExpiredItemConfigCategory Instance;

		public override System.Type ConfigType
		{
			get{ return typeof(ExpiredItemConfig); }
		}

		public override string ConfigFile
		{
			get{ return "ExpiredItemConfig";}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public partial class ExpiredItemConfig: IConfig
	{
		public ExpiredItemConfig() 
		{
this.m_HasBonus = false;

		}

		/// <summary>
		/// While m_Initialized is false, this reads ItemId and ItemNum. Otherwise it returns false
		/// straight away.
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
			 this.m_ItemId = base.QueryInt("ItemId");
			 this.m_ItemNum = base.QueryInt("ItemNum");
		}



		protected int m_ItemId { get; set; }
		public int ItemId { get { Initialize(); return this.m_ItemId; } protected set { this.m_ItemId = value; } }
		protected int m_ItemNum { get; set; }
		public int ItemNum { get { Initialize(); return this.m_ItemNum; } protected set { this.m_ItemNum = value; } }
	}
}

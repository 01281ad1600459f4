/*
 * Reads "Equip/EquipComposeConfig" into rows with two integers, an Item value and a Gold value.
 * The category becomes reachable through Instance after EndInit. A row's first property read runs
 * Initialize, which queries both columns and then returns the base result.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public partial class EquipComposeConfigCategory: ACategory< EquipComposeConfig>
	{
		public static EquipComposeConfigCategory Instance;

		public override System.Type ConfigType
		{
			get{ return typeof(EquipComposeConfig); }
		}

		public override string ConfigFile
		{
			get{ return "Equip/EquipComposeConfig";}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public partial class EquipComposeConfig: IConfig
	{
		public EquipComposeConfig() 
		{
this.m_HasBonus = false;

		}

		/// <summary>
		/// Once m_Initialized is true, a call returns false and leaves Item and Gold unchanged.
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
			 this.m_Item = base.QueryInt("Item");
			 this.m_Gold = base.QueryInt("Gold");
		}



		protected int m_Item { get; set; }
		public int Item { get { Initialize(); return this.m_Item; } protected set { this.m_Item = value; } }
		protected int m_Gold { get; set; }
		public int Gold { get { Initialize(); return this.m_Gold; } protected set { this.m_Gold = value; } }
	}
}

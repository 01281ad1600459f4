/*
 * Reads "Equip/EquipExpConfig" into rows that pair an Exp integer with a Gold integer. As with the
 * other tables, Instance is set after base.EndInit completes, and a row loads both columns the
 * first time Exp or Gold is read.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public partial class EquipExpConfigCategory: ACategory< EquipExpConfig>
	{
		public static EquipExpConfigCategory Instance;

		public override System.Type ConfigType
		{
			get{ return typeof(EquipExpConfig); }
		}

		public override string ConfigFile
		{
			get{ return "Equip/EquipExpConfig";}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public partial class EquipExpConfig: IConfig
	{
		public EquipExpConfig() 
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
			 // Both columns are read in one pass, so reading Gold first also fills Exp.
			 this.m_Exp = base.QueryInt("Exp");
			 this.m_Gold = base.QueryInt("Gold");
		}



		protected int m_Exp { get; set; }
		public int Exp { get { Initialize(); return this.m_Exp; } protected set { this.m_Exp = value; } }
		protected int m_Gold { get; set; }
		public int Gold { get { Initialize(); return this.m_Gold; } protected set { this.m_Gold = value; } }
	}
}

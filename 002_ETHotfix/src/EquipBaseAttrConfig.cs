/*
 * Reads "Equip/EquipBaseAttrConfig" into rows of four integers: Quality plus Hp, Atk and Defend
 * values. EquipBaseAttrConfigCategory.Instance is set at the end of EndInit. Each row loads all
 * four columns together the first time any of its properties is read.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public partial class EquipBaseAttrConfigCategory: ACategory< EquipBaseAttrConfig>
	{
		public static EquipBaseAttrConfigCategory Instance;

		public override System.Type ConfigType
		{
			get{ return typeof(EquipBaseAttrConfig); }
		}

		public override string ConfigFile
		{
			// The Equip/ prefix puts this file in the same subfolder as the compose and experience
			// tables.
			get{ return "Equip/EquipBaseAttrConfig";}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public partial class EquipBaseAttrConfig: IConfig
	{
		public EquipBaseAttrConfig() 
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
			 this.m_Quality = base.QueryInt("Quality");
			 // Unlike the entry table's Fix64 arrays, these stats are single integers per row.
			 this.m_Hp = base.QueryInt("Hp");
			 this.m_Atk = base.QueryInt("Atk");
			 this.m_Defend = base.QueryInt("Defend");
		}



		protected int m_Quality { get; set; }
		public int Quality { get { Initialize(); return this.m_Quality; } protected set { this.m_Quality = value; } }
		protected int m_Hp { get; set; }
		public int Hp { get { Initialize(); return this.m_Hp; } protected set { this.m_Hp = value; } }
		protected int m_Atk { get; set; }
		public int Atk { get { Initialize(); return this.m_Atk; } protected set { this.m_Atk = value; } }
		protected int m_Defend { get; set; }
		public int Defend { get { Initialize(); return this.m_Defend; } protected set { this.m_Defend = value; } }
	}
}

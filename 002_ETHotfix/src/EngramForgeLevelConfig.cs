/*
 * Loads the table "EngramForgeLevelConfig" into rows holding an experience value, an integer
 * probability array, a BottomLine integer, a Red float and a Fix64 array of base attributes. The
 * category sets its static Instance once base.EndInit has finished. Rows fill their members on the
 * first property read via Initialize.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public partial class EngramForgeLevelConfigCategory: ACategory< EngramForgeLevelConfig>
	{
		public static EngramForgeLevelConfigCategory Instance;

		public override System.Type ConfigType
		{
			get{ return typeof(EngramForgeLevelConfig); }
		}

		public override string ConfigFile
		{
			get{ return "EngramForgeLevelConfig";}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public partial class EngramForgeLevelConfig: IConfig
	{
		public EngramForgeLevelConfig() 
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
			 this.m_Exp = base.QueryInt("Exp");
			 // Read as an int array. The getter hands back that same array without copying it.
			 this.m_Probability = base.QueryIntArrayS("Probability");
			 this.m_BottomLine = base.QueryInt("BottomLine");
			 // Red is the only float column in this document, so it uses QueryFloat rather than an
			 // integer or Fix64 query.
			 this.m_Red = base.QueryFloat("Red");
			 // BaseAttr here is a Fix64 array, while the battle-level row reads a column of the
			 // same name as an int array. The two members are therefore not interchangeable.
			 this.m_BaseAttr = base.QueryFix64ArrayS("BaseAttr");
		}



		protected int m_Exp { get; set; }
		public int Exp { get { Initialize(); return this.m_Exp; } protected set { this.m_Exp = value; } }
		protected int[] m_Probability { get; set; }
		public int[] Probability { get { Initialize(); return this.m_Probability; } protected set { this.m_Probability = value; } }
		protected int m_BottomLine { get; set; }
		public int BottomLine { get { Initialize(); return this.m_BottomLine; } protected set { this.m_BottomLine = value; } }
		protected float m_Red { get; set; }
		public float Red { get { Initialize(); return this.m_Red; } protected set { this.m_Red = value; } }
		protected Fix64[] m_BaseAttr { get; set; }
		public Fix64[] BaseAttr { get { Initialize(); return this.m_BaseAttr; } protected set { this.m_BaseAttr = value; } }
	}
}

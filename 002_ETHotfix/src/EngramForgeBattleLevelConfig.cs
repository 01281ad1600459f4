/*
 * Holds one row of battle-level data as lazily loaded members. Each public getter calls Initialize
 * first. On its first run, Initialize copies a star flag, a gold value, two item values, an added
 * item and an integer attribute array from the row's queried columns.
 */
using ETModel;

namespace ETHotfix
{
	public class EngramForgeBattleLevelConfig: IConfig
	{
		public EngramForgeBattleLevelConfig() 
		{
this.m_HasBonus = false;

		}

		/// <summary>
		/// While m_Initialized is false, this reads the columns and returns whatever
		/// base.Initialize returns. Once m_Initialized is true, a call returns false at once and
		/// leaves the cached values as they are.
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
			 this.m_isStar = base.QueryBoolean("isStar");
			 this.m_Gold = base.QueryInt("Gold");
			 this.m_Item1 = base.QueryInt("Item1");
			 this.m_Item2 = base.QueryInt("Item2");
			 this.m_AddItem = base.QueryInt("AddItem");
			 this.m_BaseAttr = base.QueryIntArrayS("BaseAttr");
		}



		/// <summary>
		/// Each protected m_ member caches one column. Its public twin calls Initialize before
		/// reading, so the first read of any property fills all six members together.
		/// </summary>
		protected bool m_isStar { get; set; }
		public bool isStar { get { Initialize(); return this.m_isStar; } protected set { this.m_isStar = value; } }
		protected int m_Gold { get; set; }
		public int Gold { get { Initialize(); return this.m_Gold; } protected set { this.m_Gold = value; } }
		protected int m_Item1 { get; set; }
		public int Item1 { get { Initialize(); return this.m_Item1; } protected set { this.m_Item1 = value; } }
		protected int m_Item2 { get; set; }
		public int Item2 { get { Initialize(); return this.m_Item2; } protected set { this.m_Item2 = value; } }
		protected int m_AddItem { get; set; }
		public int AddItem { get { Initialize(); return this.m_AddItem; } protected set { this.m_AddItem = value; } }
		protected int[] m_BaseAttr { get; set; }
		public int[] BaseAttr { get { Initialize(); return this.m_BaseAttr; } protected set { this.m_BaseAttr = value; } }
	}
}

/*
 * Defines rows with a Type integer, a UnitId integer and an ETModel.DData value named Other. The
 * first read of Type, UnitId or Other calls Initialize, which queries all three columns together.
 */
using ETModel;

namespace ETHotfix
{
	public partial class ExerciseUnitConfig: IConfig
	{
		public ExerciseUnitConfig() 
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
			 this.m_Type = base.QueryInt("Type");
			 this.m_UnitId = base.QueryInt("UnitId");
			 // QueryDataS yields a DData object. The Other getter returns that same stored object
			 // on each read.
			 this.m_Other = base.QueryDataS("Other");
		}



		protected int m_Type { get; set; }
		public int Type { get { Initialize(); return this.m_Type; } protected set { this.m_Type = value; } }
		protected int m_UnitId { get; set; }
		public int UnitId { get { Initialize(); return this.m_UnitId; } protected set { this.m_UnitId = value; } }
		protected ETModel.DData m_Other { get; set; }
		public ETModel.DData Other { get { Initialize(); return this.m_Other; } protected set { this.m_Other = value; } }
	}
}

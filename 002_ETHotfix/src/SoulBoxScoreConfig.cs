using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Row with a single Score column and no bonus slots, which is why the constructor sets
	/// m_HasBonus to false.
	/// </summary>
	public class SoulBoxScoreConfig: IConfig
	{
		protected int m_Score;
		public int Score { get { Initialize(); return m_Score;} protected set{ m_Score = value;} }
		public SoulBoxScoreConfig() { m_HasBonus = false; }
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]/// <summary>
		/// This is a generated function. The data of fields are initialized field by field.
		/// </summary>
		private void InitializeGeneratedFields()
		{
			m_Score = QueryInt("Score");
		}
	}
}

/*
 * Holds one blind box task row: a number, a condition and one bonus id and count, overriding No
 * and Cond from ThemeTaskConfig. The getters share the same lazy path: the first read calls
 * Initialize and fills every field from its column.
 */
namespace ETHotfix
{
	/// <summary>
	/// 主题活动白嫖任务
	/// </summary>
	public class ThemeBlindBoxTaskConfig : ThemeTaskConfig
	{
		protected int m_No;
		protected int m_Cond;
		protected int m_BonusId1;
		protected int m_BonusNum1;


		public override int No
		{
			get {
				Initialize();

				return m_No;
			}

			protected set{ m_No = value;}
		}

		public override int Cond
		{
			get {
				Initialize();

				return m_Cond;
			}

			protected set{ m_Cond = value;}
		}

		public int BonusId1
		{
			get {
				Initialize();

				return m_BonusId1;
			}

			protected set{ m_BonusId1 = value;}
		}

		public int BonusNum1
		{
			get {
				Initialize();

				return m_BonusNum1;
			}

			protected set{ m_BonusNum1 = value;}
		}


		public ThemeBlindBoxTaskConfig()
		{
			m_HasBonus = true;
		}



		public override bool Initialize()
		{
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)] 
		private void InitializeGeneratedFields()
		{
			// Overridden properties go through their setters and the bonus pair goes straight to
			// its fields. Both write the same backing storage, and neither triggers Initialize.
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}

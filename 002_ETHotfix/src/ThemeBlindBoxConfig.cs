/*
 * Holds one blind box prize row with a number, a worth and one bonus id and count, built on
 * ThemeConfig, whose No and Worth properties it overrides. As in the other rows, the first getter
 * call runs Initialize, which loads all four fields together.
 */
namespace ETHotfix
{
	/// <summary>
	/// 主题活动白嫖奖池
	/// </summary>
	public class ThemeBlindBoxConfig : ThemeConfig
	{
		protected int m_No;
		protected int m_Worth;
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

		public override int Worth
		{
			get {
				Initialize();

				return m_Worth;
			}

			protected set{ m_Worth = value;}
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


		public ThemeBlindBoxConfig()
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
			// No and Worth are assigned through their setters, which write the fields directly
			// without calling Initialize, so loading cannot re-enter itself.
			No = QueryInt("No");
			Worth = QueryInt("Worth");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}

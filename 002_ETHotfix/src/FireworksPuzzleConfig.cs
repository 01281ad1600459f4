/*
 * Serves one configuration row whose No, BonusId1 and BonusNum1 values are loaded on demand: every
 * getter calls Initialize, which, while m_Initialized is false, fills the three backing fields by
 * column name through QueryInt and then returns whatever the base ThemeConfig initialization
 * returns.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class FireworksPuzzleConfig : ThemeConfig
	{
		protected int m_No;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			 protected set
			{
				m_No = value;
			}
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			 protected set
			{
				m_BonusId1 = value;
			}
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			 protected set
			{
				m_BonusNum1 = value;
			}
		}


		public FireworksPuzzleConfig()
		{
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// An already initialized row returns false here without querying again, so the getters
			// can call this on every read.
			if( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl( MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization )]
		private void InitializeGeneratedFields()
		{
			No = (int)QueryInt( @"No" );
			m_BonusId1 = (int)QueryInt( @"BonusId1" );
			m_BonusNum1 = (int)QueryInt( @"BonusNum1" );
		}
	}
}

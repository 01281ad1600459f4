/*
 * Binds Theme/FireworksVipDailyConfig to FireworksVipDailyConfig rows and exposes the category
 * through a static Instance set in EndInit. A row has Loops, No, an Icon string and five
 * BonusId/BonusNum pairs. Each getter calls Initialize before returning its field. While
 * m_Initialized is false, Initialize reads all thirteen columns by name through QueryInt and
 * QueryString and then defers to ThemeConfig.Initialize.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Gate)]
	public class FireworksVipDailyConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Holds the most recent category to finish EndInit, and stays null before any has.
		/// </summary>
		public static FireworksVipDailyConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof (FireworksVipDailyConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/FireworksVipDailyConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class FireworksVipDailyConfig : ThemeConfig
	{
		/// <summary>
		///  # 批次
		///  Loops   
		/// </summary>
		protected int m_Loops;

		protected int m_No;

		protected string m_Icon;

		/// <summary>
		///  # 道具1
		///  BonusId1   
		/// </summary>
		protected int m_BonusId1;

		/// <summary>
		///  # 道具1数量
		///  BonusNum1   
		/// </summary>
		protected int m_BonusNum1;

		/// <summary>
		///  # 道具2
		///  BonusId2   
		/// </summary>
		protected int m_BonusId2;

		/// <summary>
		///  # 道具2数量
		///  BonusNum2   
		/// </summary>
		protected int m_BonusNum2;

		/// <summary>
		///  # 道具3
		///  BonusId3   
		/// </summary>
		protected int m_BonusId3;

		/// <summary>
		///  # 道具3数量
		///  BonusNum3   
		/// </summary>
		protected int m_BonusNum3;

		/// <summary>
		///  # 道具4
		///  BonusId4   
		/// </summary>
		protected int m_BonusId4;

		/// <summary>
		///  # 道具4数量
		///  BonusNum4   
		/// </summary>
		protected int m_BonusNum4;

		/// <summary>
		///  # 道具5
		///  BonusId5   
		/// </summary>
		protected int m_BonusId5;

		/// <summary>
		///  # 道具5数量
		///  BonusNum5   
		/// </summary>
		protected int m_BonusNum5;

		public override int Loops
		{
			get
			{
				// Reading any property, even Loops, loads all thirteen columns while the row is
				// uninitialized, not just the one requested.
				Initialize();
				return m_Loops;
			}
			 protected set
			{
				m_Loops = value;
			}
		}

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

		public override string Icon
		{
			get
			{
				Initialize();
				return m_Icon;
			}
			 protected set
			{
				m_Icon = value;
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

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			 protected set
			{
				m_BonusId2 = value;
			}
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			 protected set
			{
				m_BonusNum2 = value;
			}
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			 protected set
			{
				m_BonusId3 = value;
			}
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			 protected set
			{
				m_BonusNum3 = value;
			}
		}

		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			 protected set
			{
				m_BonusId4 = value;
			}
		}

		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			 protected set
			{
				m_BonusNum4 = value;
			}
		}

		public int BonusId5
		{
			get
			{
				Initialize();
				return m_BonusId5;
			}
			 protected set
			{
				m_BonusId5 = value;
			}
		}

		public int BonusNum5
		{
			get
			{
				Initialize();
				return m_BonusNum5;
			}
			 protected set
			{
				m_BonusNum5 = value;
			}
		}


		public FireworksVipDailyConfig()
		{
			// The inherited flag is set to true in the constructor, so it holds before any column
			// has been queried.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Once initialized, the row skips the queries and reports false, so repeated getter
			// calls cost only this check.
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
			// Loops, No and Icon override base members and are set through their setters; the
			// bonus fields are assigned directly. Both paths only store values, so nothing here
			// calls Initialize again.
			Loops = (int)QueryInt( @"Loops" );
			No = (int)QueryInt( @"No" );
			Icon = (string)QueryString( @"Icon" );
			// The five pairs are read in order 1 to 5, each id before its count, and all ten
			// fields are written even when a column holds zero.
			m_BonusId1 = (int)QueryInt( @"BonusId1" );
			m_BonusNum1 = (int)QueryInt( @"BonusNum1" );
			m_BonusId2 = (int)QueryInt( @"BonusId2" );
			m_BonusNum2 = (int)QueryInt( @"BonusNum2" );
			m_BonusId3 = (int)QueryInt( @"BonusId3" );
			m_BonusNum3 = (int)QueryInt( @"BonusNum3" );
			m_BonusId4 = (int)QueryInt( @"BonusId4" );
			m_BonusNum4 = (int)QueryInt( @"BonusNum4" );
			m_BonusId5 = (int)QueryInt( @"BonusId5" );
			m_BonusNum5 = (int)QueryInt( @"BonusNum5" );
		}
	}
}

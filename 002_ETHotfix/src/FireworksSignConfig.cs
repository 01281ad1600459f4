/*
 * Connects Theme/FireworksSignConfig to FireworksSignConfig rows and keeps the finished category
 * in a static Instance. Each row carries Group, No, Cond, a Desc string and three BonusId/BonusNum
 * pairs. Any getter triggers Initialize, which, while m_Initialized is false, loads those ten
 * columns by name and then runs the ThemeConfig base step.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Gate)]
	public class FireworksSignConfigCategory : ThemeConfigCategory
	{
		public static FireworksSignConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof (FireworksSignConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/FireworksSignConfig"; }
		}

		public override void EndInit()
		{
			// Publishes this category only after base.EndInit has returned, so code reading
			// Instance gets a category whose base completion step has already run.
			base.EndInit();
			Instance = this;
		}
	}

	public class FireworksSignConfig : ThemeConfig
	{
		/// <summary>
		///  # 组
		///  Group   
		/// </summary>
		protected int m_Group;

		protected int m_No;

		protected int m_Cond;

		protected string m_Desc;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		protected int m_BonusId2;

		protected int m_BonusNum2;

		protected int m_BonusId3;

		protected int m_BonusNum3;

		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			 protected set
			{
				m_Group = value;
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

		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			 protected set
			{
				m_Cond = value;
			}
		}

		public override string Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			 protected set
			{
				m_Desc = value;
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


		public FireworksSignConfig()
		{
			// The inherited m_HasBonus flag is set to true at construction, whatever the bonus
			// columns later hold.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if( m_Initialized )
			{
				// Returning false tells the caller that nothing was loaded on this call; the
				// fields keep the values read earlier.
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl( MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization )]
		private void InitializeGeneratedFields()
		{
			Group = (int)QueryInt( @"Group" );
			No = (int)QueryInt( @"No" );
			Cond = (int)QueryInt( @"Cond" );
			// Desc is the only text column here: the QueryString result is cast to string and
			// stored as is, with no trimming or default applied in this class.
			Desc = (string)QueryString( @"Desc" );
			m_BonusId1 = (int)QueryInt( @"BonusId1" );
			m_BonusNum1 = (int)QueryInt( @"BonusNum1" );
			m_BonusId2 = (int)QueryInt( @"BonusId2" );
			m_BonusNum2 = (int)QueryInt( @"BonusNum2" );
			m_BonusId3 = (int)QueryInt( @"BonusId3" );
			m_BonusNum3 = (int)QueryInt( @"BonusNum3" );
		}
	}
}

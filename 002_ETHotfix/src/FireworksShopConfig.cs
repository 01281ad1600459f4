/*
 * Maps Theme/FireworksShopConfig onto FireworksShopConfig rows and publishes the loaded category
 * through a static Instance once EndInit runs. A row holds Loops, No, Group, Reset, Cond, Icon,
 * Worth, the CostItems and CostNums arrays and one BonusId1/BonusNum1 pair. Every getter calls
 * Initialize first, which, while m_Initialized is false, reads all eleven columns by name and then
 * hands over to ThemeConfig.Initialize. The setters only store values, so loading through them
 * does not loop back into Initialize.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Gate)]
	public class FireworksShopConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit completes on a loaded category; the last instance to complete
		/// it is the one kept.
		/// </summary>
		public static FireworksShopConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof (FireworksShopConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/FireworksShopConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class FireworksShopConfig : ThemeConfig
	{
		/// <summary>
		///  # 批次
		///  Loops   
		/// </summary>
		protected int m_Loops;

		protected int m_No;

		/// <summary>
		///  # 组
		///  Group   
		/// </summary>
		protected int m_Group;

		/// <summary>
		///  # 重置
		/// 0:不重置
		/// 1:每日重置
		/// 2:每周重置
		/// 3:永久
		///  Reset   
		/// </summary>
		protected int m_Reset;

		/// <summary>
		///  # 条件
		///  Cond   
		/// </summary>
		protected int m_Cond;

		/// <summary>
		///  # 图片或资源路径
		///  Icon   
		/// </summary>
		protected string m_Icon;

		/// <summary>
		///  # 价值
		///  Worth   
		/// </summary>
		protected int m_Worth;

		/// <summary>
		///  # 消耗道具1
		///  CostItems   
		/// </summary>
		protected int[] m_CostItems;

		/// <summary>
		///  # 消耗道具1数量
		///  CostNums   
		/// </summary>
		protected int[] m_CostNums;

		/// <summary>
		///  # 折扣
		///  BonusId1   
		/// </summary>
		protected int m_BonusId1;

		/// <summary>
		///  # 折扣折数
		///  BonusNum1   
		/// </summary>
		protected int m_BonusNum1;

		public override int Loops
		{
			get
			{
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

		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			}
			 protected set
			{
				m_Reset = value;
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

		public override int Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			}
			 protected set
			{
				m_Worth = value;
			}
		}

		public override int[] CostItems
		{
			get
			{
				Initialize();
				// Returns the stored array itself rather than a copy, so a caller that changes an
				// element changes what every later reader of this row sees.
				return m_CostItems;
			}
			 protected set
			{
				m_CostItems = value;
			}
		}

		public override int[] CostNums
		{
			get
			{
				Initialize();
				// Filled by its own QueryIntArrayS call, separate from CostItems, so this class
				// does not tie the lengths of the two arrays together.
				return m_CostNums;
			}
			 protected set
			{
				m_CostNums = value;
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


		public FireworksShopConfig()
		{
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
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
			Loops = (int)QueryInt( @"Loops" );
			No = (int)QueryInt( @"No" );
			Group = (int)QueryInt( @"Group" );
			Reset = (int)QueryInt( @"Reset" );
			Cond = (int)QueryInt( @"Cond" );
			Icon = (string)QueryString( @"Icon" );
			Worth = (int)QueryInt( @"Worth" );
			// Both arrays come from QueryIntArrayS and are cast to int[]; whatever that call
			// yields for an empty cell is stored unchanged, with no default substituted here.
			CostItems = (int[])QueryIntArrayS( @"CostItems" );
			CostNums = (int[])QueryIntArrayS( @"CostNums" );
			m_BonusId1 = (int)QueryInt( @"BonusId1" );
			m_BonusNum1 = (int)QueryInt( @"BonusNum1" );
		}
	}
}

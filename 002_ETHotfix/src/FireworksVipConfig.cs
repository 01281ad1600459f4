/*
 * Maps Theme/FireworksVipConfig onto FireworksVipConfig rows and stores the loaded category in a
 * static Instance when EndInit runs. A row describes a purchasable entry with Loops, No, Name,
 * Reset, Cond, a Product string, Price, Icon and five BonusId/BonusNum pairs. Reading any property
 * calls Initialize, which, while m_Initialized is false, pulls all eighteen columns by name and
 * then returns the result of ThemeConfig.Initialize. Because the setters only store values, the
 * loader can assign through them without recursing.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Gate)]
	public class FireworksVipConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit has run; the loaded category assigns itself there, replacing any
		/// earlier instance.
		/// </summary>
		public static FireworksVipConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof (FireworksVipConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/FireworksVipConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class FireworksVipConfig : ThemeConfig
	{
		/// <summary>
		///  # 批次
		///  Loops   
		/// </summary>
		protected int m_Loops;

		protected int m_No;

		protected string m_Name;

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
		///  # 条件组id
		///  Cond   
		/// </summary>
		protected int m_Cond;

		/// <summary>
		///  # 產品編號
		///  Product   
		/// </summary>
		protected string m_Product;

		/// <summary>
		///  # 價格
		///  Price   
		/// </summary>
		protected int m_Price;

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

		public override string Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			 protected set
			{
				m_Name = value;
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

		public override string Product
		{
			get
			{
				Initialize();
				// Kept as a string, unlike Price, so it is returned exactly as QueryString
				// delivered it, with no numeric parsing.
				return m_Product;
			}
			 protected set
			{
				m_Product = value;
			}
		}

		public override int Price
		{
			get
			{
				Initialize();
				return m_Price;
			}
			 protected set
			{
				m_Price = value;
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


		public FireworksVipConfig()
		{
			// Fixed at construction, before Initialize has run, so the flag does not depend on
			// which bonus columns are non-zero.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// A second call returns false without touching the fields, which is what lets each of
			// the eighteen getters call it on every read.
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
			// Columns are read in this order. Loops, No, Name, Reset, Cond, Product, Price and
			// Icon override base members and go through their setters, while the five bonus pairs
			// are written directly to fields. Since the setters only store the value, neither
			// route re-enters Initialize.
			Loops = (int)QueryInt( @"Loops" );
			No = (int)QueryInt( @"No" );
			// Name, Product and Icon are the text columns, read with QueryString and cast to
			// string; every other column is a QueryInt result cast to int.
			Name = (string)QueryString( @"Name" );
			Reset = (int)QueryInt( @"Reset" );
			Cond = (int)QueryInt( @"Cond" );
			Product = (string)QueryString( @"Product" );
			Price = (int)QueryInt( @"Price" );
			Icon = (string)QueryString( @"Icon" );
			// The bonus pairs are numbered 1 to 5 by column name. Each BonusIdN is read just
			// before its BonusNumN, and every pair is assigned unconditionally, even when its
			// values are zero.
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

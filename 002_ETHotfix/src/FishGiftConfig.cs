/*
 * Maps Activity/FishGiftConfig onto FishGiftConfig rows through ActivityConfigCategory and keeps
 * the loaded category in a static Instance. A row holds No, Name, Reset, Cond, a Product string,
 * Price, Icon and five BonusId/BonusNum pairs. Every getter calls Initialize first. While
 * m_Initialized is false, Initialize fills all seventeen fields by column name and then returns
 * the result of ActivityConfig.Initialize. Setters only assign, so loading through them cannot
 * recurse into Initialize.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Gate)]
    public class FishGiftConfigCategory : ActivityConfigCategory
    {
        /// <summary>
        /// Null until EndInit has run; each category that completes EndInit overwrites it with
        /// itself.
        /// </summary>
        public static FishGiftConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(FishGiftConfig); }
        }

        public override string ConfigFile
        {
            get { return "Activity/FishGiftConfig"; }
        }

        public override void EndInit()
        {
            // The base EndInit runs before the assignment, so Instance never points at a category
            // whose base completion step has not returned.
            base.EndInit();
            Instance = this;
        }
	}

	public class FishGiftConfig : ActivityConfig
	{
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
				// Stored as text, unlike Price, so it comes back exactly as QueryString produced
				// it.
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


		public FishGiftConfig()
		{
			// Set in the constructor, before any row data is read, so the flag is true for every
			// FishGiftConfig regardless of its bonus values.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returns false once loaded, without re-reading, which is what makes the Initialize
			// call at the top of each getter cheap after the first load.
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
			// No, Name, Reset, Cond, Product, Price and Icon override ActivityConfig members and
			// are set through their setters, while the bonus pairs are written to fields directly.
			// Both routes only store the value and never call Initialize.
			No = (int)QueryInt( @"No" );
			// Name, Product and Icon use QueryString cast to string; the remaining fourteen
			// columns use QueryInt cast to int.
			Name = (string)QueryString( @"Name" );
			Reset = (int)QueryInt( @"Reset" );
			Cond = (int)QueryInt( @"Cond" );
			Product = (string)QueryString( @"Product" );
			Price = (int)QueryInt( @"Price" );
			Icon = (string)QueryString( @"Icon" );
			// Pairs are read as BonusId then BonusNum for indexes 1 through 5, and every field is
			// assigned unconditionally, including pairs left at zero.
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

/*
 * Pairs a config category with its row type for the ChainGiftConfig_6030 data. The category names
 * the row class and the Theme data path, then publishes itself through the static Instance after
 * base.EndInit returns. Rows load lazily: any getter calls Initialize, which, while m_Initialized
 * is false, copies nine shared columns, the Custom integer array and five bonus id and count pairs
 * into protected fields, then hands over to base.Initialize. Setters only store values, so loading
 * never re-enters a getter.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class ChainGiftConfig_6030Category : ChainGiftConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs on an instance of this category; each later EndInit overwrites
		/// it with that instance.
		/// </summary>
		public static ChainGiftConfig_6030Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof (ChainGiftConfig_6030);
			}
		}

		public override string ConfigFile
        {
            get
            {
                return "Theme/ChainGiftConfig_6030";
            }
        }

		/// <summary>
		/// Runs the base setup first and only then assigns Instance, so if base.EndInit throws,
		/// Instance keeps its earlier value.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ChainGiftConfig_6030: ChainGiftConfig
	{
		//// <summary>
		/// 链式礼包活动组ID
		/// </summary>
		///
		protected int m_Group;
		/// <summary>
		/// Like every getter here, calls Initialize before reading, so the first read of any
		/// property loads all columns at once.
		/// </summary>
		public override int Group
		{
			get
			{
				this.Initialize();
				return this.m_Group;
			}
			// Only writes the field and never calls Initialize, which lets
			// InitializeGeneratedFields assign through it without looping back into loading.
			protected set
			{
				this.m_Group = (int)value;
			}
		}

		/// <summary>
		/// 循环次数
		/// </summary>
		///
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				this.m_Loops = (int)value;
			}
		}

		/// <summary>
		/// 礼包序号
		/// </summary>
		///
		protected int m_No;
		public override int No
		{
			get
			{
				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = (int)value;
			}
		}

		/// <summary>
		/// 礼包名称
		/// </summary>
		///
		protected string m_Name;
		public override string Name
		{
			get
			{
				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				this.m_Name = (string)value;
			}
		}

		/// <summary>
		/// 礼包展示解锁条件
		/// </summary>
		///
		protected int m_Cond;
		public override int Cond
		{
			get
			{
				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = (int)value;
			}
		}

		/// <summary>
		/// 解锁类型
		/// </summary>
		///
		/// <remarks>
		/// L礼包解锁方式
		///             </remarks>
		protected int m_UnlockType;
		public override int UnlockType
		{
			get
			{
				this.Initialize();
				return this.m_UnlockType;
			}
			protected set
			{
				this.m_UnlockType = (int)value;
			}
		}

		/// <summary>
		/// 礼包编号
		/// </summary>
		///
		protected string m_Product;
		public override string Product
		{
			get
			{
				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				this.m_Product = (string)value;
			}
		}

		/// <summary>
		/// 价格
		/// </summary>
		///
		protected int m_Price;
		public override int Price
		{
			get
			{
				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				this.m_Price = (int)value;
			}
		}

		/// <summary>
		/// 图标
		/// </summary>
		///
		protected string m_Icon;
		public override string Icon
		{
			get
			{
				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				this.m_Icon = (string)value;
			}
		}

		/// <summary>
		/// 自定义参数
		/// </summary>
		///
		protected int[] m_Custom;
		/// <summary>
		/// Hands out the stored array itself, so changes a caller makes to its elements are seen by
		/// every later reader of this row.
		/// </summary>
		public override int[] Custom
		{
			get
			{
				this.Initialize();
				return this.m_Custom;
			}
			protected set
			{
				this.m_Custom = (int[])value;
			}
		}

		/// <summary>
		/// First of five bonus id and count pairs, numbered 1 to 5; they are not overrides, so a
		/// caller holding only a ChainGiftConfig reference must cast to this type to read them.
		/// </summary>
		protected int m_BonusId1;
		public int BonusId1
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = (int)value;
			}
		}

		protected int m_BonusNum1;
		public int BonusNum1
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = (int)value;
			}
		}

		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = (int)value;
			}
		}

		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = (int)value;
			}
		}

		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = (int)value;
			}
		}

		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = (int)value;
			}
		}

		protected int m_BonusId4;
		public int BonusId4
		{
			get
			{
				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				this.m_BonusId4 = (int)value;
			}
		}

		protected int m_BonusNum4;
		public int BonusNum4
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				this.m_BonusNum4 = (int)value;
			}
		}

		protected int m_BonusId5;
		public int BonusId5
		{
			get
			{
				this.Initialize();
				return this.m_BonusId5;
			}
			protected set
			{
				this.m_BonusId5 = (int)value;
			}
		}

		protected int m_BonusNum5;
		public int BonusNum5
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum5;
			}
			protected set
			{
				this.m_BonusNum5 = (int)value;
			}
		}

		/// <summary>
		/// Sets the inherited m_HasBonus flag for every instance of this bonus-carrying row type.
		/// </summary>
		public ChainGiftConfig_6030()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Example: on the first call, with m_Initialized false, it runs 20 column queries and
		/// returns what base.Initialize returns; once m_Initialized is true, any call returns false
		/// at once.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}

			// Columns are copied before base.Initialize runs, so the base step already sees every
			// field filled.
			InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// Tells the JIT compiler never to inline or optimize this loader method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each string is the exact column key read from the data; changing a key changes which
			// column fills the field.
			Group = this.QueryInt("Group");
			Loops = this.QueryInt("Loops");
			No = this.QueryInt("No");
			Name = this.QueryString("Name");
			Cond = this.QueryInt("Cond");
			this.UnlockType = this.QueryInt("UnlockType");
			Product = this.QueryString("Product");
			Price = this.QueryInt("Price");
			Icon = this.QueryString("Icon");
			Custom = this.QueryIntArrayS("Custom");
			// Bonus values go straight into their fields, with the same result as the setters
			// since those only assign.
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
			m_BonusId4 = this.QueryInt("BonusId4");
			m_BonusNum4 = this.QueryInt("BonusNum4");
			m_BonusId5 = this.QueryInt("BonusId5");
			m_BonusNum5 = this.QueryInt("BonusNum5");
		}
	}
}

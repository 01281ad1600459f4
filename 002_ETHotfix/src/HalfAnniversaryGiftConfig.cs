/*
 * Defines a client-side gift table under Theme whose category and rows extend ThemeConfigCategory
 * and ThemeConfig. The category reports the row type and file, and it publishes itself in the
 * static Instance after base.EndInit. Each row overrides nine ThemeConfig members: Loops, No,
 * Name, Reset, Cond, Product, Price, Icon and Custom. It also adds three BonusId/BonusNum pairs.
 * The first read of any property fills all fifteen fields through Initialize, mixing integer,
 * string and integer-array columns.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The category derives from ThemeConfigCategory rather than ACategory, and it is flagged for
	/// the client only.
	/// </summary>
	[ConfigAttribute(AConfigComponet.CLIENT)]
	public class HalfAnniversaryGiftConfigCategory : ThemeConfigCategory 
	{
		public static HalfAnniversaryGiftConfigCategory Instance;
		public override Type ConfigType { get { return typeof(HalfAnniversaryGiftConfig); }}
		public override string ConfigFile { get { return "Theme/HalfAnniversaryGiftConfig"; }}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class HalfAnniversaryGiftConfig : ThemeConfig
	{
		protected int m_Loops;
		/// <summary>
		/// Loops overrides a ThemeConfig member, so base-typed reads reach this getter and the lazy
		/// fill.
		/// </summary>
		public override int Loops
		{
			get
			{
				Initialize();
				return this.m_Loops;
			}

			protected set
			{
				this.m_Loops = value;
			}
		}
		protected int m_No;
		public override int No
		{
			get
			{
				Initialize();
				return this.m_No;
			}

			protected set
			{
				this.m_No = value;
			}
		}
		/// <summary>
		/// Name, Product and Icon are strings read with QueryString; the other scalar columns in
		/// this row are integers.
		/// </summary>
		protected string m_Name;
		public override string Name
		{
			get
			{
				Initialize();
				return this.m_Name;
			}

			protected set
			{
				this.m_Name = value;
			}
		}
		protected int m_Reset;
		public override int Reset
		{
			get
			{
				Initialize();
				return this.m_Reset;
			}

			protected set
			{
				this.m_Reset = value;
			}
		}
		protected int m_Cond;
		public override int Cond
		{
			get
			{
				Initialize();
				return this.m_Cond;
			}

			protected set
			{
				this.m_Cond = value;
			}
		}
		protected string m_Product;
		public override string Product
		{
			get
			{
				Initialize();
				return this.m_Product;
			}

			protected set
			{
				this.m_Product = value;
			}
		}
		protected int m_Price;
		public override int Price
		{
			get
			{
				Initialize();
				return this.m_Price;
			}

			protected set
			{
				this.m_Price = value;
			}
		}
		protected string m_Icon;
		public override string Icon
		{
			get
			{
				Initialize();
				return this.m_Icon;
			}

			protected set
			{
				this.m_Icon = value;
			}
		}
		/// <summary>
		/// The getter hands back the stored array reference itself, so every caller receives the
		/// same array object.
		/// </summary>
		protected int[] m_Custom;
		public override int[] Custom
		{
			get
			{
				Initialize();
				return this.m_Custom;
			}

			protected set
			{
				this.m_Custom = value;
			}
		}
		protected int m_BonusId1;
		public int BonusId1
		{
			get
			{
				Initialize();
				return this.m_BonusId1;
			}

			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get
			{
				Initialize();
				return this.m_BonusNum1;
			}

			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				Initialize();
				return this.m_BonusId2;
			}

			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				Initialize();
				return this.m_BonusNum2;
			}

			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				Initialize();
				return this.m_BonusId3;
			}

			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				Initialize();
				return this.m_BonusNum3;
			}

			protected set
			{
				this.m_BonusNum3 = value;
			}
		}

		public HalfAnniversaryGiftConfig()
		{
			// The constructor sets m_HasBonus to true, matching the three bonus pairs read below.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if(this.m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			// Custom is the only array column, parsed with QueryIntArrayS into an int[].
			this.Custom = this.QueryIntArrayS("Custom");
			this.BonusId1 = this.QueryInt("BonusId1");
			this.BonusNum1 = this.QueryInt("BonusNum1");
			this.BonusId2 = this.QueryInt("BonusId2");
			this.BonusNum2 = this.QueryInt("BonusNum2");
			this.BonusId3 = this.QueryInt("BonusId3");
			this.BonusNum3 = this.QueryInt("BonusNum3");
		}
	}
}

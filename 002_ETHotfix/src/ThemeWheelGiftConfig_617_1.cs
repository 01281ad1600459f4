/*
 * Binds one theme table to a typed row class. The category supplies the row type and resource
 * path, and publishes itself through the static Instance after its base finishes EndInit. Rows
 * load lazily: any getter calls Initialize, which, while m_Initialized is unset, fills all sixteen
 * backing fields via QueryInt or QueryString and then defers to the base. Beyond the eight
 * overridden columns, each row holds four BonusId/BonusNum pairs matched by index.
 */
using System;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeWheelGiftConfig_617_1Category : ThemeConfigCategory
	{
		public static ThemeWheelGiftConfig_617_1Category Instance;
		public override Type ConfigType { get { return typeof(ThemeWheelGiftConfig_617_1); }}
		public override string ConfigFile { get { return "Theme/ThemeWheelGiftConfig_617_1"; }}

		public override void EndInit()
		{
			base.EndInit();
			// Assigned only after base.EndInit returns, so Instance stays null until the base has
			// finished.
			Instance = this;
		}
	}

	public class ThemeWheelGiftConfig_617_1 : ThemeConfig
	{
		public ThemeWheelGiftConfig_617_1()
		{
			m_HasBonus = true;
		}
		protected Int32 m_Loops;

		public override Int32 Loops
		{
			// Calling Initialize here means that reading any one column loads every column of the
			// row on first access.
			get { Initialize(); return m_Loops; }
			protected set { m_Loops = value; }
		}
		protected Int32 m_No;

		public override Int32 No
		{
			get { Initialize(); return m_No; }
			protected set { m_No = value; }
		}
		protected String m_Name;

		public override String Name
		{
			get { Initialize(); return m_Name; }
			protected set { m_Name = value; }
		}
		protected Int32 m_Reset;

		public override Int32 Reset
		{
			get { Initialize(); return m_Reset; }
			protected set { m_Reset = value; }
		}
		protected Int32 m_Cond;

		public override Int32 Cond
		{
			get { Initialize(); return m_Cond; }
			protected set { m_Cond = value; }
		}
		protected String m_Product;

		public override String Product
		{
			get { Initialize(); return m_Product; }
			protected set { m_Product = value; }
		}
		protected Int32 m_Price;

		public override Int32 Price
		{
			get { Initialize(); return m_Price; }
			protected set { m_Price = value; }
		}
		protected String m_Icon;

		public override String Icon
		{
			get { Initialize(); return m_Icon; }
			protected set { m_Icon = value; }
		}
		protected Int32 m_BonusId1;

		public Int32 BonusId1
		{
			get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; }
		}
		protected Int32 m_BonusNum1;

		public Int32 BonusNum1
		{
			get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; }
		}
		protected Int32 m_BonusId2;

		public Int32 BonusId2
		{
			get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; }
		}
		protected Int32 m_BonusNum2;

		public Int32 BonusNum2
		{
			get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; }
		}
		protected Int32 m_BonusId3;

		public Int32 BonusId3
		{
			get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; }
		}
		protected Int32 m_BonusNum3;

		public Int32 BonusNum3
		{
			get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; }
		}
		protected Int32 m_BonusId4;

		public Int32 BonusId4
		{
			get { Initialize(); return m_BonusId4; }
			protected set { m_BonusId4 = value; }
		}
		protected Int32 m_BonusNum4;

		public Int32 BonusNum4
		{
			get { Initialize(); return m_BonusNum4; }
			protected set { m_BonusNum4 = value; }
		}

		/// <summary>
		/// Returns false without work once m_Initialized is set; otherwise fills the fields and
		/// returns base.Initialize's result. Nothing in this class sets m_Initialized, so stopping
		/// repeat loads rests on the base.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		/// <summary>
		/// NoInlining and NoOptimization stop the JIT from inlining this method or optimizing its
		/// body.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Keys are literal column names, so renaming a property without changing its string
			// keeps reading the old column. Don't read getters in here: this runs before
			// base.Initialize, so a getter would call back into Initialize.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Name = QueryString("Name");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			Icon = QueryString("Icon");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
		}
	}
}

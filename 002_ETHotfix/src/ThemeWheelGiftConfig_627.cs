/*
 * Maps one theme table onto a typed row class. The category reports the row type and the resource
 * path, and sets the static Instance only after base.EndInit. Each getter calls Initialize, which
 * fills all sixteen backing fields through QueryInt or QueryString while m_Initialized is unset
 * and then hands over to the base. Besides the eight overridden columns, rows hold four
 * BonusId/BonusNum pairs linked by their index.
 */
using System;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeWheelGiftConfig_627Category : ThemeConfigCategory
	{
		public static ThemeWheelGiftConfig_627Category Instance;
		public override Type ConfigType { get { return typeof(ThemeWheelGiftConfig_627); }}
		public override string ConfigFile { get { return "Theme/ThemeWheelGiftConfig_627"; }}

		public override void EndInit()
		{
			base.EndInit();
			// Set only once base.EndInit has returned, so Instance reads null before that point.
			Instance = this;
		}
	}

	public class ThemeWheelGiftConfig_627 : ThemeConfig
	{
		public ThemeWheelGiftConfig_627()
		{
			m_HasBonus = true;
		}
		protected Int32 m_Loops;

		public override Int32 Loops
		{
			// Because every getter runs Initialize first, the first read of any column loads the
			// whole row.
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
		/// Returns false with no work when m_Initialized is already set; otherwise fills the
		/// fields, then returns whatever base.Initialize reports. This class never sets the flag
		/// itself, so skipping reloads depends on the base.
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
		/// NoInlining and NoOptimization keep the JIT from inlining this method or optimizing its
		/// body.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each string must match its column name; a renamed property keeps its old key unless
			// the string changes too. Reading a getter here would call back into Initialize, since
			// base.Initialize has not run yet.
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

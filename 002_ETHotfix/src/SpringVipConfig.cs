/*
 * Describes one row loaded by SpringVipConfigCategory from "Theme/SpringVipConfig". Its columns
 * are Loops, No, Name, Reset, Cond, Product, Price, Icon and five BonusId/BonusNum pairs. Each
 * getter calls Initialize, whose first effective call runs InitializeGeneratedFields. That method
 * copies every column with QueryInt or QueryString, and the base Initialize result is then
 * returned. After m_Initialized is true, Initialize returns false at once and the getters just
 * hand back the cached fields.
 */
using ETModel;

namespace ETHotfix
{
	public class SpringVipConfig : ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected int m_Reset;
		protected int m_Cond;
		protected string m_Product;
		protected int m_Price;
		protected string m_Icon;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;
		protected int m_BonusId5;
		protected int m_BonusNum5;
		/// <summary>
		/// The eight overridden properties let code that holds a ThemeConfig read these columns and
		/// still trigger the lazy load.
		/// </summary>
		public override int Loops
		{
			get { Initialize(); return m_Loops; }
			protected set { m_Loops = value; }
		}
		public override int No
		{
			get { Initialize(); return m_No; }
			protected set { m_No = value; }
		}
		public override string Name
		{
			get { Initialize(); return m_Name; }
			protected set { m_Name = value; }
		}
		public override int Reset
		{
			get { Initialize(); return m_Reset; }
			protected set { m_Reset = value; }
		}
		public override int Cond
		{
			get { Initialize(); return m_Cond; }
			protected set { m_Cond = value; }
		}
		public override string Product
		{
			get { Initialize(); return m_Product; }
			protected set { m_Product = value; }
		}
		/// <summary>
		/// Price is read as a plain int column; no unit or range is checked here.
		/// </summary>
		public override int Price
		{
			get { Initialize(); return m_Price; }
			protected set { m_Price = value; }
		}
		public override string Icon
		{
			get { Initialize(); return m_Icon; }
			protected set { m_Icon = value; }
		}
		/// <summary>
		/// Five BonusIdN/BonusNumN pairs follow. Each half is queried from its own column, so one
		/// half can be present without its partner.
		/// </summary>
		public int BonusId1
		{
			get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; }
		}
		public int BonusNum1
		{
			get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; }
		}
		public int BonusId2
		{
			get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; }
		}
		public int BonusNum2
		{
			get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; }
		}
		public int BonusId3
		{
			get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; }
		}
		public int BonusNum3
		{
			get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; }
		}
		public int BonusId4
		{
			get { Initialize(); return m_BonusId4; }
			protected set { m_BonusId4 = value; }
		}
		public int BonusNum4
		{
			get { Initialize(); return m_BonusNum4; }
			protected set { m_BonusNum4 = value; }
		}
		public int BonusId5
		{
			get { Initialize(); return m_BonusId5; }
			protected set { m_BonusId5 = value; }
		}
		public int BonusNum5
		{
			get { Initialize(); return m_BonusNum5; }
			protected set { m_BonusNum5 = value; }
		}

		/// <summary>
		/// Flags the row as having bonus data. The flag is set in the constructor so it already
		/// holds before any lazy load.
		/// </summary>
		public SpringVipConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// After the first effective call this returns false, so callers can tell a fresh load
			// from a repeat.
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		#region Initialize

		/// <summary>
		/// Prevents the JIT from inlining or optimizing this method. The setters used here write
		/// straight to the fields without calling Initialize, whereas reading a getter would
		/// re-enter Initialize mid-load.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = this.QueryInt("Loops");
			No = this.QueryInt("No");
			Name = this.QueryString("Name");
			Reset = this.QueryInt("Reset");
			Cond = this.QueryInt("Cond");
			Product = this.QueryString("Product");
			Price = this.QueryInt("Price");
			Icon = this.QueryString("Icon");
			// The bonus columns are written straight into the fields, which has the same effect as
			// the setters used above.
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

		#endregion
	}
}

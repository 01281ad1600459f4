/*
 * Represents one row of an activity table with loop, number, condition, product, worth, name,
 * description and icon columns, plus three bonus id and count pairs. Nothing is read when the
 * object is built. Every property getter calls Initialize first, and the first such call copies
 * each column from the base QueryInt or QueryString into its protected backing field before
 * handing off to base.Initialize. The constructor sets m_HasBonus to true, which matches the bonus
 * pairs this class reads.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class ActivityDressShopConfig: ActivityConfig
	{
		protected int m_Loops = 0;

		/// <summary>
		/// The getter loads before returning, so callers get the column value rather than the
		/// field's initial zero; the protected setter only stores the value and does not load.
		/// </summary>
		public override int Loops { get { Initialize(); return m_Loops;} protected set { m_Loops = value; } }
		protected int m_No = 0;

		public override int No { get { Initialize(); return m_No;} protected set { m_No = value; } }
		protected int m_Cond = 0;

		public override int Cond { get { Initialize(); return m_Cond;} protected set { m_Cond = value; } }
		protected string m_Product = default;

		public override string Product { get { Initialize(); return m_Product;} protected set { m_Product = value; } }
		protected int m_Worth = 0;

		public override int Worth { get { Initialize(); return m_Worth;} protected set { m_Worth = value; } }
		protected string m_Name = default;

		public override string Name { get { Initialize(); return m_Name;} protected set { m_Name = value; } }
		protected string m_Desc = default;

		public override string Desc { get { Initialize(); return m_Desc;} protected set { m_Desc = value; } }
		protected string m_Icon = default;

		public override string Icon { get { Initialize(); return m_Icon;} protected set { m_Icon = value; } }
		protected int m_BonusId1 = 0;
		
		public int BonusId1 { get { Initialize(); return m_BonusId1;} protected set { m_BonusId1 = value; } }
		protected int m_BonusNum1 = 0;
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1;} protected set { m_BonusNum1 = value; } }
		protected int m_BonusId2 = 0;
		
		public int BonusId2 { get { Initialize(); return m_BonusId2;} protected set { m_BonusId2 = value; } }
		protected int m_BonusNum2 = 0;
		
		public int BonusNum2 { get { Initialize(); return m_BonusNum2;} protected set { m_BonusNum2 = value; } }
		protected int m_BonusId3 = 0;
		
		public int BonusId3 { get { Initialize(); return m_BonusId3;} protected set { m_BonusId3 = value; } }
		protected int m_BonusNum3 = 0;
		
		public int BonusNum3 { get { Initialize(); return m_BonusNum3;} protected set { m_BonusNum3 = value; } }
		public ActivityDressShopConfig()
		{
			m_HasBonus = true;		
		}
		
		public override bool Initialize()
		{
			// When m_Initialized is already set this returns false without querying, so repeated
			// getter calls cost only this check.
			if (this.m_Initialized)
				return false;
			InitializeGeneratedFields();
			// Columns are copied before base.Initialize runs, and its return value becomes this
			// method's result.
			return base.Initialize();
		}
		/// <summary>
		/// Marked so the JIT neither inlines nor optimizes it; assigning through properties such as
		/// Loops uses the protected setter, which skips Initialize, so the load cannot recurse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = base.QueryInt("Loops");
			No = base.QueryInt("No");
			Cond = base.QueryInt("Cond");
			Product = base.QueryString("Product");
			Worth = base.QueryInt("Worth");
			Name = base.QueryString("Name");
			Desc = base.QueryString("Desc");
			Icon = base.QueryString("Icon");
			m_BonusId1 = base.QueryInt("BonusId1");
			m_BonusNum1 = base.QueryInt("BonusNum1");
			m_BonusId2 = base.QueryInt("BonusId2");
			m_BonusNum2 = base.QueryInt("BonusNum2");
			m_BonusId3 = base.QueryInt("BonusId3");
			m_BonusNum3 = base.QueryInt("BonusNum3");
		}
	}
}

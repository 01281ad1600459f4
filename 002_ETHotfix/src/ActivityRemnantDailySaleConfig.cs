/*
 * Holds one row of the daily flash sale config, loaded on first access. Every getter calls
 * Initialize. While m_Initialized is false, Initialize reads the loop count, number, condition,
 * product, diamond worth, name, description, icon and three bonus id/count pairs, then runs
 * base.Initialize. Setters are protected, so values come only from this load or from subclasses.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace ETHotfix
{
	///<summary>每日秒杀</summary>
	public class ActivityRemnantDailySaleConfig: ActivityConfig
	{
		///<summary>活动期数</summary>
		protected System.Int32 m_Loops;
		///<summary>编号</summary>
		protected System.Int32 m_No;
		///<summary>前置条件</summary>
		protected System.Int32 m_Cond;
		///<summary>充值商品</summary>
		protected System.String m_Product;
		///<summary>钻石价值</summary>
		protected System.Int32 m_Worth;
		///<summary>活动名称</summary>
		protected System.String m_Name;
		///<summary>活动描述</summary>
		protected System.String m_Desc;
		///<summary>活动图标</summary>
		protected System.String m_Icon;
		///<summary>奖励ID1</summary>
		protected System.Int32 m_BonusId1;
		///<summary>奖励数量1</summary>
		protected System.Int32 m_BonusNum1;
		///<summary>奖励ID2</summary>
		protected System.Int32 m_BonusId2;
		///<summary>奖励数量2</summary>
		protected System.Int32 m_BonusNum2;
		///<summary>奖励ID3</summary>
		protected System.Int32 m_BonusId3;
		///<summary>奖励数量3</summary>
		protected System.Int32 m_BonusNum3;


		///<summary>活动期数</summary>
		public override System.Int32 Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
		///<summary>编号</summary>
		public override System.Int32 No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		///<summary>前置条件</summary>
		public override System.Int32 Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		///<summary>充值商品</summary>
		public override System.String Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
		///<summary>钻石价值</summary>
		public override System.Int32 Worth { get { Initialize(); return m_Worth; } protected set { m_Worth = value; } }
		///<summary>活动名称</summary>
		public override System.String Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
		///<summary>活动描述</summary>
		public override System.String Desc { get { Initialize(); return m_Desc; } protected set { m_Desc = value; } }
		///<summary>活动图标</summary>
		public override System.String Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
		///<summary>奖励ID1</summary>
		public System.Int32 BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		///<summary>奖励数量1</summary>
		public System.Int32 BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		///<summary>奖励ID2</summary>
		public System.Int32 BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		///<summary>奖励数量2</summary>
		public System.Int32 BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
		///<summary>奖励ID3</summary>
		public System.Int32 BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		///<summary>奖励数量3</summary>
		public System.Int32 BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }

	    /// <summary>
	    /// Sets the inherited m_HasBonus flag in the constructor, before anything is loaded.
	    /// </summary>
	    public ActivityRemnantDailySaleConfig() { m_HasBonus = true; }
		public override bool Initialize()
		{
			// If m_Initialized is already true the method returns false and no column is read
			// again.
			if (m_Initialized)
			{
				return false;
			}

			// The fields are filled before base.Initialize runs, and that call's result is what
			// this method returns.
			InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// Tells the JIT neither to inline nor to optimize this loader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Overridden members are set through protected setters, which only store the value.
			// Reading any getter here would call Initialize again before loading finishes.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			// Product, Name, Desc and Icon are text columns read with QueryString; every other
			// column in this row is an integer read with QueryInt.
			Product = QueryString("Product");
			Worth = QueryInt("Worth");
			Name = QueryString("Name");
			Desc = QueryString("Desc");
			Icon = QueryString("Icon");
			// The three bonus pairs belong to this class alone and are written to their fields
			// directly, each id before its count.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}

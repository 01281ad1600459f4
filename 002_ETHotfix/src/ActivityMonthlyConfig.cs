/*
 * Holds one row of the monthly card gift config and loads it on first use. Each getter calls
 * Initialize, which, while m_Initialized is false, reads the sort slot, number, condition,
 * purchase-limit type and total, product, price, diamond worth, tips, name, icon, claim type and
 * three bonus id/count pairs. It then defers to base.Initialize. Columns are read by name with
 * QueryInt or QueryString, so each key string picks its column by header.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace ETHotfix
{
	///<summary>月卡礼包</summary>
	public class ActivityMonthlyConfig: ActivityConfig
	{
		///<summary>活动排序位</summary>
		protected System.Int32 m_Sort;
		///<summary>编号</summary>
		protected System.Int32 m_No;
		///<summary>前置条件</summary>
		protected System.Int32 m_Cond;
		///<summary>限购类型</summary>
		protected System.Int32 m_UnlockType;
		///<summary>限购总数</summary>
		protected System.Int32 m_UnlockValue;
		///<summary>充值商品</summary>
		protected System.String m_Product;
		///<summary>充值金额</summary>
		protected System.Int32 m_Price;
		///<summary>钻石价值</summary>
		protected System.Int32 m_Worth;
		///<summary>详情描述</summary>
		protected System.String m_Tips;
		///<summary>活动名称</summary>
		protected System.String m_Name;
		///<summary>活动图标</summary>
		protected System.String m_Icon;
		///<summary>领取类型</summary>
		protected System.Int32 m_UnitUpPackType;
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


		///<summary>活动排序位</summary>
		public override System.Int32 Sort { get { Initialize(); return m_Sort; } protected set { m_Sort = value; } }
		///<summary>编号</summary>
		public override System.Int32 No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		///<summary>前置条件</summary>
		public override System.Int32 Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		///<summary>限购类型</summary>
		public override System.Int32 UnlockType { get { Initialize(); return m_UnlockType; } protected set { m_UnlockType = value; } }
		///<summary>限购总数</summary>
		public override System.Int32 UnlockValue { get { Initialize(); return m_UnlockValue; } protected set { m_UnlockValue = value; } }
		///<summary>充值商品</summary>
		public override System.String Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
		///<summary>充值金额</summary>
		public override System.Int32 Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
		///<summary>钻石价值</summary>
		public override System.Int32 Worth { get { Initialize(); return m_Worth; } protected set { m_Worth = value; } }
		///<summary>详情描述</summary>
		public override System.String Tips { get { Initialize(); return m_Tips; } protected set { m_Tips = value; } }
		///<summary>活动名称</summary>
		public override System.String Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
		///<summary>活动图标</summary>
		public override System.String Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
		///<summary>领取类型</summary>
		public System.Int32 UnitUpPackType { get { Initialize(); return m_UnitUpPackType; } protected set { m_UnitUpPackType = value; } }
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
	    /// Marks the row as carrying bonuses through the inherited m_HasBonus flag before anything
	    /// is loaded.
	    /// </summary>
	    public ActivityMonthlyConfig() { m_HasBonus = true; }
		public override bool Initialize()
		{
			// Returns false without touching the fields when m_Initialized is already true, so
			// only a call made while it is false reads the row again.
			if (m_Initialized)
			{
				return false;
			}

			// Runs before base.Initialize so the base step sees filled fields; its return value is
			// passed back as this method's result.
			InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep this loader a separate, unoptimized call rather than
		/// one the JIT folds into Initialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Overridden members are written through their protected setters and the rest straight
			// to their fields. Both only store the value, and neither path calls a getter, which
			// would call Initialize again while m_Initialized is still false as far as this method
			// goes.
			Sort = QueryInt("Sort");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			UnlockType = QueryInt("UnlockType");
			UnlockValue = QueryInt("UnlockValue");
			// Product, Tips, Name and Icon are text columns and go through QueryString; every
			// other column here is an integer read with QueryInt.
			Product = QueryString("Product");
			Price = QueryInt("Price");
			Worth = QueryInt("Worth");
			Tips = QueryString("Tips");
			Name = QueryString("Name");
			Icon = QueryString("Icon");
			// From here on the members are declared only in this class, so the loader assigns
			// their backing fields directly.
			m_UnitUpPackType = QueryInt("UnitUpPackType");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}

/*
 * Holds one row of the novice gift pack config, loaded on first access. Each getter calls
 * Initialize; while m_Initialized is false, that reads every column into its backing field and
 * then runs base.Initialize. The row carries a loop count, sort slot, number, condition, product,
 * price, diamond worth, an extra-pack flag, a name, six bonus id/count pairs and seed values for
 * bonus slots two to five. Setters are protected, so outside code only reads the values once they
 * are loaded.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace ETHotfix
{
	///<summary>新手礼包</summary>
	public class ActivityNoviceGiftConfig: ActivityConfig
	{
		///<summary>活动期数</summary>
		protected System.Int32 m_Loops;
		///<summary>活动排序位</summary>
		protected System.Int32 m_Sort;
		///<summary>编号</summary>
		protected System.Int32 m_No;
		///<summary>前置条件</summary>
		protected System.Int32 m_Cond;
		///<summary>充值商品</summary>
		protected System.String m_Product;
		///<summary>充值金额</summary>
		protected System.Int32 m_Price;
		///<summary>钻石价值</summary>
		protected System.Int32 m_Worth;
		///<summary>是否是额外礼包</summary>
		protected System.Boolean m_IsSpecial;
		///<summary>活动名称</summary>
		protected System.String m_Name;
		///<summary>奖励ID1</summary>
		protected System.Int32 m_BonusId1;
		///<summary>奖励数量1</summary>
		protected System.Int32 m_BonusNum1;
		///<summary>奖励ID2</summary>
		protected System.Int32 m_BonusId2;
		///<summary>奖励数量2</summary>
		protected System.Int32 m_BonusNum2;
		///<summary>种子2</summary>
		protected System.Int32 m_Seed2;
		///<summary>奖励ID3</summary>
		protected System.Int32 m_BonusId3;
		///<summary>奖励数量3</summary>
		protected System.Int32 m_BonusNum3;
		///<summary>种子3</summary>
		protected System.Int32 m_Seed3;
		///<summary>奖励ID4</summary>
		protected System.Int32 m_BonusId4;
		///<summary>奖励数量4</summary>
		protected System.Int32 m_BonusNum4;
		///<summary>种子4</summary>
		protected System.Int32 m_Seed4;
		///<summary>奖励ID5</summary>
		protected System.Int32 m_BonusId5;
		///<summary>奖励数量5</summary>
		protected System.Int32 m_BonusNum5;
		///<summary>种子5</summary>
		protected System.Int32 m_Seed5;
		///<summary>奖励ID6</summary>
		protected System.Int32 m_BonusId6;
		///<summary>奖励数量6</summary>
		protected System.Int32 m_BonusNum6;


		///<summary>活动期数</summary>
		public override System.Int32 Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
		///<summary>活动排序位</summary>
		public override System.Int32 Sort { get { Initialize(); return m_Sort; } protected set { m_Sort = value; } }
		///<summary>编号</summary>
		public override System.Int32 No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		///<summary>前置条件</summary>
		public override System.Int32 Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		///<summary>充值商品</summary>
		public override System.String Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
		///<summary>充值金额</summary>
		public override System.Int32 Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
		///<summary>钻石价值</summary>
		public override System.Int32 Worth { get { Initialize(); return m_Worth; } protected set { m_Worth = value; } }
		///<summary>是否是额外礼包</summary>
		public override System.Boolean IsSpecial { get { Initialize(); return m_IsSpecial; } protected set { m_IsSpecial = value; } }
		///<summary>活动名称</summary>
		public override System.String Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
		///<summary>奖励ID1</summary>
		public System.Int32 BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		///<summary>奖励数量1</summary>
		public System.Int32 BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		///<summary>奖励ID2</summary>
		public System.Int32 BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		///<summary>奖励数量2</summary>
		public System.Int32 BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
		///<summary>种子2</summary>
		public System.Int32 Seed2 { get { Initialize(); return m_Seed2; } protected set { m_Seed2 = value; } }
		///<summary>奖励ID3</summary>
		public System.Int32 BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		///<summary>奖励数量3</summary>
		public System.Int32 BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
		///<summary>种子3</summary>
		public System.Int32 Seed3 { get { Initialize(); return m_Seed3; } protected set { m_Seed3 = value; } }
		///<summary>奖励ID4</summary>
		public System.Int32 BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
		///<summary>奖励数量4</summary>
		public System.Int32 BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
		///<summary>种子4</summary>
		public System.Int32 Seed4 { get { Initialize(); return m_Seed4; } protected set { m_Seed4 = value; } }
		///<summary>奖励ID5</summary>
		public System.Int32 BonusId5 { get { Initialize(); return m_BonusId5; } protected set { m_BonusId5 = value; } }
		///<summary>奖励数量5</summary>
		public System.Int32 BonusNum5 { get { Initialize(); return m_BonusNum5; } protected set { m_BonusNum5 = value; } }
		///<summary>种子5</summary>
		public System.Int32 Seed5 { get { Initialize(); return m_Seed5; } protected set { m_Seed5 = value; } }
		///<summary>奖励ID6</summary>
		public System.Int32 BonusId6 { get { Initialize(); return m_BonusId6; } protected set { m_BonusId6 = value; } }
		///<summary>奖励数量6</summary>
		public System.Int32 BonusNum6 { get { Initialize(); return m_BonusNum6; } protected set { m_BonusNum6 = value; } }

	    /// <summary>
	    /// Sets the inherited m_HasBonus flag in the constructor, so it is in place before the
	    /// first getter call loads anything.
	    /// </summary>
	    public ActivityNoviceGiftConfig() { m_HasBonus = true; }
		public override bool Initialize()
		{
			// Rows that are already initialized return false right away and keep their loaded
			// values; only an uninitialized row reaches the queries below.
			if (m_Initialized)
			{
				return false;
			}

			// The columns are read first and base.Initialize runs second, so the base step works
			// on a row whose fields are all filled; its return value is passed back unchanged.
			InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// The attribute stops the JIT from inlining or optimizing this method, keeping it a
		/// separate call from Initialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// These nine columns back overridden members and go through the protected setters,
			// which only store the value. Using a getter here instead would call Initialize again
			// while this method has not set m_Initialized.
			Loops = QueryInt("Loops");
			Sort = QueryInt("Sort");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			Worth = QueryInt("Worth");
			// IsSpecial is the single boolean column, read with QueryBoolean; Product and Name use
			// QueryString and the rest use QueryInt.
			IsSpecial = QueryBoolean("IsSpecial");
			Name = QueryString("Name");
			// Bonus columns belong only to this class and are written straight into their fields;
			// each slot's id is read before its count.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			// Seed columns exist only for slots two to five, each read right after that slot's id
			// and count, so slots one and six carry no seed value on this row.
			m_Seed2 = QueryInt("Seed2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_Seed3 = QueryInt("Seed3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_Seed4 = QueryInt("Seed4");
			m_BonusId5 = QueryInt("BonusId5");
			m_BonusNum5 = QueryInt("BonusNum5");
			m_Seed5 = QueryInt("Seed5");
			// Slot six ends the list. A new column needs its own field, property and query line
			// here before a getter can return it.
			m_BonusId6 = QueryInt("BonusId6");
			m_BonusNum6 = QueryInt("BonusNum6");
		}
	}
}

/*
 * Holds one trial-tower shop row as a PlayShopConfig, so shop code written against the base type
 * sees Limit, SaleCount, Quality, CostItem and CostCount through overrides. It also adds one bonus
 * triple of type, count and id. Every getter calls Initialize first, which on the first call fills
 * all eight fields from the row's columns. Unlike the other rows here it sets m_HasBonus to true.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	/// <summary>
	/// 商城信息
	/// </summary>
	public class TrialTowerShopConfig : PlayShopConfig
	{
		#region generated fields
		/// <summary>
		/// The five fields below back properties that override PlayShopConfig members; the three
		/// bonus fields back properties that exist only on this type.
		/// </summary>
		protected int m_Limit;
		protected int m_SaleCount;
		protected int m_Quality;
		protected int m_CostItem;
		protected int m_CostCount;
		protected ItemType m_BonusType1;
		protected int m_BonusNum1;
		protected int m_BonusId1;

		/// <summary>
		/// 最大购买次数 -1 无限次
		/// </summary>
		public override int Limit { get { Initialize(); return m_Limit; } protected set { m_Limit = value;} }

		/// <summary>
		/// 每次刷新购买个数
		/// </summary>
		public override int SaleCount { get { Initialize(); return m_SaleCount; } protected set { m_SaleCount = value;} }

		/// <summary>
		/// 品质
		/// </summary>
		public override int Quality { get { Initialize(); return m_Quality; } protected set { m_Quality = value;} }

		/// <summary>
		/// 花费物品ID
		/// </summary>
		public override int CostItem { get { Initialize(); return m_CostItem; } protected set { m_CostItem = value;} }

		/// <summary>
		/// 花费数量
		/// </summary>
		public override int CostCount { get { Initialize(); return m_CostCount; } protected set { m_CostCount = value;} }

		public ItemType BonusType1 { get { Initialize(); return m_BonusType1; } protected set { m_BonusType1 = value;} }

		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value;} }

		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value;} }
		#endregion

		public TrialTowerShopConfig()
		{
			// The one row type in this set that marks itself as carrying a bonus.
			m_HasBonus = true;
		}

		/// <summary>
		/// Guarded by m_Initialized, so repeated getter calls do not re-read the columns; the
		/// fields are filled before the base Initialize is called.
		/// </summary>
		public override bool Initialize()
		{
			if( m_Initialized )
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Assigns through the protected setters, which write the fields without calling
			// Initialize, so this cannot recurse back into Initialize.
			Limit = QueryInt("Limit");
			SaleCount = QueryInt("SaleCount");
			Quality = QueryInt("Quality");
			CostItem = QueryInt("CostItem");
			CostCount = QueryInt("CostCount");
			// The column is parsed into the ItemType enum rather than kept as a raw int.
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
		}
	}
}

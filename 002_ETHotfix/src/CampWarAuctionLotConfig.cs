/*
 * Describes one camp-war auction lot as six lazily loaded integers: rank, item id and count,
 * starting price, and two limit columns. Each getter calls Initialize, which on the first pass
 * reads every column with QueryInt into its field and then defers to the base.
 */
using System.Runtime.CompilerServices;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	public class CampWarAuctionLotConfig : ETModel.IConfig
	{
		// 排名
		protected int m_Rank;
		public int Rank { get { Initialize(); return m_Rank; } protected set { m_Rank = value; } }

		// 道具id
		protected int m_ItemId;
		public int ItemId { get { Initialize(); return m_ItemId; } protected set { m_ItemId = value; } }

		// 道具数量
		protected int m_ItemNum;
		public int ItemNum { get { Initialize(); return m_ItemNum; } protected set { m_ItemNum = value; } }

		// 起拍价
		protected int m_StartPrice;
		public int StartPrice { get { Initialize(); return m_StartPrice; } protected set { m_StartPrice = value; } }

		// 限制类型
		protected int m_LimitType;
		public int LimitType { get { Initialize(); return m_LimitType; } protected set { m_LimitType = value; } }

		// 限制个数
		protected int m_LimitCount;
		public int LimitCount { get { Initialize(); return m_LimitCount; } protected set { m_LimitCount = value; } }

		public CampWarAuctionLotConfig()
		{
			// Sets the inherited m_HasBonus flag to false here, even though the row carries ItemId
			// and ItemNum.
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
			{
				// Returns false once the inherited m_Initialized flag is set, so the QueryInt
				// calls below do not run again.
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
		// All six fields are assigned directly, with no property setter involved, before
		// base.Initialize runs.
		m_Rank = QueryInt("Rank");
		m_ItemId = QueryInt("ItemId");
		m_ItemNum = QueryInt("ItemNum");
		m_StartPrice = QueryInt("StartPrice");
		m_LimitType = QueryInt("LimitType");
		m_LimitCount = QueryInt("LimitCount");
		}
	}
}

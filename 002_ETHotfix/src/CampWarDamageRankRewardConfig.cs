/*
 * Holds one reward band of the camp-war damage ranking. Max and Min override RankBonusConfig
 * properties, and one BonusType1 column goes with three BonusId/BonusNum pairs. Any getter runs
 * Initialize, which on first use fills all nine integer fields with QueryInt and then calls the
 * base initialization.
 */
using System.Runtime.CompilerServices;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	public class CampWarDamageRankRewardConfig : RankBonusConfig
	{
		// 排名上限
		protected int m_Max;
		/// <summary>
		/// Every getter in this class runs Initialize before returning. The protected setter stores
		/// the value without loading anything.
		/// </summary>
		public override int Max { get { Initialize(); return m_Max; } protected set { m_Max = value; } }

		// 排名下限
		protected int m_Min;
		public override int Min { get { Initialize(); return m_Min; } protected set { m_Min = value; } }

		// 配置名：BonusType1
		protected int m_BonusType1;
		public int BonusType1 { get { Initialize(); return m_BonusType1; } protected set { m_BonusType1 = value; } }

		// 配置名：BonusId1
		protected int m_BonusId1;
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

		// 配置名：BonusNum1
		protected int m_BonusNum1;
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

		// 配置名：BonusId2
		protected int m_BonusId2;
		public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }

		// 配置名：BonusNum2
		protected int m_BonusNum2;
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }

		// 配置名：BonusId3
		protected int m_BonusId3;
		public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }

		// 配置名：BonusNum3
		protected int m_BonusNum3;
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }

		public CampWarDamageRankRewardConfig()
		{
			// Sets the inherited m_HasBonus flag to true for this row type.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Once the inherited m_Initialized flag is true, this returns false and leaves the
			// fields untouched.
			if (m_Initialized)
			{
				return false;
			}
			// The row is read into the fields before base.Initialize is called, so the base sees
			// loaded values.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
		// Max and Min go through their overriding setters, which do not call Initialize again. The
		// bonus columns are written straight to their fields.
		Max = QueryInt("Max");
		Min = QueryInt("Min");
		m_BonusType1 = QueryInt("BonusType1");
		m_BonusId1 = QueryInt("BonusId1");
		m_BonusNum1 = QueryInt("BonusNum1");
		m_BonusId2 = QueryInt("BonusId2");
		m_BonusNum2 = QueryInt("BonusNum2");
		m_BonusId3 = QueryInt("BonusId3");
		m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}

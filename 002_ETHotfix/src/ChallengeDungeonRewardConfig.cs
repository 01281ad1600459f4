/*
 * Holds one challenge-dungeon reward row: three bonus slots of item type, id and count, plus a
 * Fix64 Rewards array. Every getter calls Initialize, so the first property read fills all ten
 * fields from the row in one pass, and once m_Initialized is set later calls return early. Setters
 * are protected and do not trigger loading.
 */
using System.Runtime.CompilerServices;

// ReSharper disable EmptyConstructor
// ReSharper disable ConvertToAutoProperty
// ReSharper disable InconsistentNaming
// ReSharper disable ConvertToAutoPropertyWhenPossible
// ReSharper disable UnusedMember.Global
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantOverridenMember
// ReSharper disable RedundantUsingDirective
namespace ETHotfix
{
	public class ChallengeDungeonRewardConfig: ETModel.IConfig
	{
		
		protected ETModel.ItemType m_BonusType1;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected ETModel.ItemType m_BonusType2;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected ETModel.ItemType m_BonusType3;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected global::Fix64[] m_Rewards;
		
		
		public ETModel.ItemType BonusType1
		{
			get { Initialize(); return m_BonusType1; }
			protected set { m_BonusType1= value; }
		}

		public int BonusId1
		{
			get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1= value; }
		}

		public int BonusNum1
		{
			get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1= value; }
		}

		public ETModel.ItemType BonusType2
		{
			get { Initialize(); return m_BonusType2; }
			protected set { m_BonusType2= value; }
		}

		public int BonusId2
		{
			get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2= value; }
		}

		public int BonusNum2
		{
			get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2= value; }
		}

		public ETModel.ItemType BonusType3
		{
			get { Initialize(); return m_BonusType3; }
			protected set { m_BonusType3= value; }
		}

		public int BonusId3
		{
			get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3= value; }
		}

		public int BonusNum3
		{
			get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3= value; }
		}

		/// <summary>
		/// Returns the stored array itself rather than a copy, so a caller that writes into it
		/// changes the value every other reader sees.
		/// </summary>
		public global::Fix64[] Rewards
		{
			get { Initialize(); return m_Rewards; }
			protected set { m_Rewards= value; }
		}

		public ChallengeDungeonRewardConfig()
		{
			// m_HasBonus is set true for this type, which declares BonusId/BonusNum columns.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		void InitializeGeneratedFields()
		{
			// Each slot's type column is parsed into ETModel.ItemType by QueryEnum, so BonusType1
			// to BonusType3 come back as enum values.
			this.m_BonusType1= QueryEnum<ETModel.ItemType>("BonusType1");
			this.m_BonusId1= QueryInt("BonusId1");
			this.m_BonusNum1= QueryInt("BonusNum1");
			this.m_BonusType2= QueryEnum<ETModel.ItemType>("BonusType2");
			this.m_BonusId2= QueryInt("BonusId2");
			this.m_BonusNum2= QueryInt("BonusNum2");
			this.m_BonusType3= QueryEnum<ETModel.ItemType>("BonusType3");
			this.m_BonusId3= QueryInt("BonusId3");
			this.m_BonusNum3= QueryInt("BonusNum3");
			this.m_Rewards= QueryFix64ArrayS("Rewards");
		}
	}
}

/*
 * Holds one charge item row: a ProductId string and three bonus id/count pairs, built on
 * AServerBonusConfig rather than directly on ETModel.IConfig. Every getter runs Initialize first.
 * Its first call copies all seven columns into the fields and then returns the result of
 * base.Initialize, and later calls stop at the m_Initialized check.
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
	public class ChargeItemConfig: AServerBonusConfig
	{
		
		protected string m_ProductId;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		
		
		public string ProductId
		{
			get { Initialize(); return m_ProductId; }
			protected set { m_ProductId= value; }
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

		public ChargeItemConfig()
		{
			// m_HasBonus is set true, matching the three BonusId/BonusNum pairs this row declares.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// Because of this attribute, the JIT neither inlines nor optimizes the loader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		void InitializeGeneratedFields()
		{
			// ProductId is read as a string with QueryString; the six bonus columns that follow
			// are integers.
			this.m_ProductId= QueryString("ProductId");
			this.m_BonusId1= QueryInt("BonusId1");
			this.m_BonusNum1= QueryInt("BonusNum1");
			this.m_BonusId2= QueryInt("BonusId2");
			this.m_BonusNum2= QueryInt("BonusNum2");
			this.m_BonusId3= QueryInt("BonusId3");
			this.m_BonusNum3= QueryInt("BonusNum3");
		}
	}
}

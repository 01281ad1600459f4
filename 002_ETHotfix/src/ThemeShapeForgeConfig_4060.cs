/*
 * Describes one config record whose thirteen values are loaded lazily by key from the record's
 * stored data. Every public getter calls Initialize first. On the first pass, Initialize fills all
 * backing fields with QueryInt and QueryString and then defers to the base class, and later reads
 * return the cached fields. The constructor marks the record as carrying bonus data, which here is
 * four id and count pairs.
 */
using MongoDB.Bson.Serialization.Attributes;
using System.Numerics;

namespace ETHotfix
{
	public class ThemeShapeForgeConfig_4060 : ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected int m_Cond;
		protected int m_Cond2;
		protected string m_Product;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;

		/// <summary>
		/// Reading any one property loads every field, not just its own. The protected setters only
		/// store and never call Initialize, so the loader can assign through them without
		/// recursing.
		/// </summary>
		public override int Loops{get{Initialize();return m_Loops;}
		protected set{m_Loops=value;}}
		public override int No{get{Initialize();return m_No;}
		protected set{m_No=value;}}
		public override int Cond{get{Initialize();return m_Cond;}
		protected set{m_Cond=value;}}
		public override int Cond2{get{Initialize();return m_Cond2;}
		protected set{m_Cond2=value;}}
		public override string Product{get{Initialize();return m_Product;}
		protected set{m_Product=value;}}
		public int BonusId1{get{Initialize();return m_BonusId1;}
		protected set{m_BonusId1=value;}}
		public int BonusNum1{get{Initialize();return m_BonusNum1;}
		protected set{m_BonusNum1=value;}}
		public int BonusId2{get{Initialize();return m_BonusId2;}
		protected set{m_BonusId2=value;}}
		public int BonusNum2{get{Initialize();return m_BonusNum2;}
		protected set{m_BonusNum2=value;}}
		public int BonusId3{get{Initialize();return m_BonusId3;}
		protected set{m_BonusId3=value;}}
		public int BonusNum3{get{Initialize();return m_BonusNum3;}
		protected set{m_BonusNum3=value;}}
		public int BonusId4{get{Initialize();return m_BonusId4;}
		protected set{m_BonusId4=value;}}
		public int BonusNum4{get{Initialize();return m_BonusNum4;}
		protected set{m_BonusNum4=value;}}

		public ThemeShapeForgeConfig_4060()
		{
			   m_HasBonus=true;
		}
		public override bool Initialize()
		{
			// Returns false without querying once m_Initialized is set. Nothing in this class sets
			// that flag, so whether later reads skip loading rests on what base.Initialize does on
			// the first pass.
			if (m_Initialized){return false;}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops=QueryInt("Loops");
			No=QueryInt("No");
			Cond=QueryInt("Cond");
			Cond2=QueryInt("Cond2");
			Product=QueryString("Product");
			m_BonusId1=QueryInt("BonusId1");
			m_BonusNum1=QueryInt("BonusNum1");
			m_BonusId2=QueryInt("BonusId2");
			m_BonusNum2=QueryInt("BonusNum2");
			m_BonusId3=QueryInt("BonusId3");
			m_BonusNum3=QueryInt("BonusNum3");
			m_BonusId4=QueryInt("BonusId4");
			m_BonusNum4=QueryInt("BonusNum4");
		}
	}
}

/*
 * Holds one row of a rank reward table: a Min/Max range, one bonus type and three bonus id/count
 * pairs. Every getter calls Initialize before it returns its backing field. The first property
 * access therefore copies all columns from the row through QueryInt. Initialize returns early once
 * m_Initialized is set.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class CampWarKillRankRewardConfig: RankBonusConfig
	{
		protected int m_Max;
		
		public override int Max
		{
			get
			{
				// Max overrides a base member, so base code that reads Max through the base type
				// also goes through this lazy load.
				Initialize();
				return m_Max;
			}
			protected set
			{
				// This setter only stores the value and never calls Initialize, so
				// InitializeGeneratedFields can write through it without re-entering the load.
				this.m_Max = value;
			}
		}
		
		protected int m_Min;
		
		public override int Min
		{
			get
			{
				Initialize();
				return m_Min;
			}
			protected set
			{
				this.m_Min = value;
			}
		}
		
		protected int m_BonusType1;
		
		public int BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}
			protected set
			{
				this.m_BonusType1 = value;
			}
		}
		
		protected int m_BonusId1;
		
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		
		protected int m_BonusNum1;
		
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		
		protected int m_BonusId2;
		
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		
		protected int m_BonusNum2;
		
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		
		protected int m_BonusId3;
		
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		
		protected int m_BonusNum3;
		
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		
		public CampWarKillRankRewardConfig()
		{
			// Sets the inherited m_HasBonus flag before any column is read.
			this.m_HasBonus = true;
		}

		/// <summary>
		/// Returns false without reading anything once m_Initialized is true. Otherwise it copies
		/// the columns into the fields and returns whatever base.Initialize returns.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			// The fields are filled before base.Initialize is called, so they already hold column
			// values by then.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}
		
		/// <summary>
		/// NoInlining and NoOptimization make the JIT keep this method as its own unoptimized call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Max and Min go through their protected setters, while the other seven columns are
			// stored straight into fields; both paths only assign.
			this.Max = this.QueryInt("Max");
			this.Min = this.QueryInt("Min");
			this.m_BonusType1 = this.QueryInt("BonusType1");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
		}
	}
}

/*
 * Holds one row of a rank-bonus table: a group number, a Max/Min pair and five bonus id/count
 * pairs, each read as an integer by column name from the row's data. Values load lazily, because
 * every public getter first calls Initialize. Initialize fills all thirteen fields in one pass
 * through InitializeGeneratedFields, then defers to the base class, and returns false on any later
 * call without reading again. Setters are protected and write straight to the fields.
 */
using System.Runtime.CompilerServices;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

using NLog;

namespace ETHotfix
{
	public class SpringOutingDrawRankConfig: RankBonusConfig
	{
		/// <summary>
		/// Backing fields keep their default value of 0 until InitializeGeneratedFields runs on the
		/// first getter call.
		/// </summary>
		protected int m_Group;
		
		protected int m_Max;
		
		protected int m_Min;
		
		/// <summary>
		/// Bonus slots come in id/count pairs numbered 1 to 5; slot N's id and count are read from
		/// columns BonusIdN and BonusNumN.
		/// </summary>
		protected int m_BonusId1;
		
		protected int m_BonusNum1;
		
		protected int m_BonusId2;
		
		protected int m_BonusNum2;
		
		protected int m_BonusId3;
		
		protected int m_BonusNum3;
		
		protected int m_BonusId4;
		
		protected int m_BonusNum4;
		
		protected int m_BonusId5;
		
		protected int m_BonusNum5;
		
		public override int Group 
		{
			get
			{
				// Calling Initialize before the read makes a first access on a freshly built row
				// load its columns; once loaded, this is only the early-return check.
				this.Initialize();
				return this.m_Group;
			}
			// The setter writes the field without calling Initialize, so InitializeGeneratedFields
			// can assign through it without starting another load.
			protected set
			{
				this.m_Group = value;
			}
		}
		
		public override int Max 
		{
			get
			{
				this.Initialize();
				return this.m_Max;
			}
			protected set
			{
				this.m_Max = value;
			}
		}
		
		public override int Min 
		{
			get
			{
				this.Initialize();
				return this.m_Min;
			}
			protected set
			{
				this.m_Min = value;
			}
		}
		
		/// <summary>
		/// Not an override: the five bonus pairs are declared only on this class, so code holding
		/// the row as a RankBonusConfig cannot reach them through this property.
		/// </summary>
		public  int BonusId1 
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		
		public  int BonusNum1 
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		
		public  int BonusId2 
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		
		public  int BonusNum2 
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		
		public  int BonusId3 
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		
		public  int BonusNum3 
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		
		public  int BonusId4 
		{
			get
			{
				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				this.m_BonusId4 = value;
			}
		}
		
		public  int BonusNum4 
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				this.m_BonusNum4 = value;
			}
		}
		
		public  int BonusId5 
		{
			get
			{
				this.Initialize();
				return this.m_BonusId5;
			}
			protected set
			{
				this.m_BonusId5 = value;
			}
		}
		
		public  int BonusNum5 
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum5;
			}
			protected set
			{
				this.m_BonusNum5 = value;
			}
		}
		
		public SpringOutingDrawRankConfig()
		{
			// Sets the base-class bonus flag for every row of this type.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// A row already marked initialized is not read again, and the false result tells the
			// caller that nothing was loaded on this call.
			if (m_Initialized)
			{
				return false;
			}

			// Fields are filled before base.Initialize runs, so anything the base does during its
			// own initialization sees this row's values; the return value is whatever the base
			// reports.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The attribute keeps the JIT from inlining or optimizing this method, so it stays a
		/// separate call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, Max and Min go through their protected setters, while the bonus pairs below
			// are assigned to their fields directly; both paths end in the same backing fields.
			this.Group = this.QueryInt("Group");
			this.Max = this.QueryInt("Max");
			this.Min = this.QueryInt("Min");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
			this.m_BonusId5 = this.QueryInt("BonusId5");
			this.m_BonusNum5 = this.QueryInt("BonusNum5");
		}
	}
}

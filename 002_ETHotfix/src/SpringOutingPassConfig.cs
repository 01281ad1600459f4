/*
 * Holds one pass row on ThemeConfig: a loop count, a number, a condition and four bonus id/count
 * pairs, each read as an integer by column name. Every getter starts by calling Initialize, so
 * values appear on first access. Initialize fills all eleven fields in one pass, then defers to
 * the base, and returns false when called again.
 */
using System.Runtime.CompilerServices;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

using NLog;

namespace ETHotfix
{
	public class SpringOutingPassConfig: ThemeConfig
	{
		protected int m_Loops;
		
		protected int m_No;
		
		protected int m_Cond;
		
		/// <summary>
		/// Four bonus slots, N = 1 to 4, each an id from BonusIdN and a count from BonusNumN.
		/// </summary>
		protected int m_BonusId1;
		
		protected int m_BonusNum1;
		
		protected int m_BonusId2;
		
		protected int m_BonusNum2;
		
		protected int m_BonusId3;
		
		protected int m_BonusNum3;
		
		protected int m_BonusId4;
		
		protected int m_BonusNum4;
		
		public override int Loops 
		{
			get
			{
				// Makes sure the row is loaded before the field is read.
				this.Initialize();
				return this.m_Loops;
			}
			// Writes the field only, without loading the row.
			protected set
			{
				this.m_Loops = value;
			}
		}
		
		public override int No 
		{
			get
			{
				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}
		
		public override int Cond 
		{
			get
			{
				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}
		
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
		
		public SpringOutingPassConfig()
		{
			// Every pass row reports a bonus through the base flag.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Rows that are already loaded return false and keep their current values.
			if (m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The attribute stops the JIT from inlining or optimizing this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Cond = this.QueryInt("Cond");
			// Bonus fields are set directly; the three overridden values above use their setters.
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
		}
	}
}

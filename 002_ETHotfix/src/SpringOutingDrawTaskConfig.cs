/*
 * Holds one task row under ThemeTaskConfig: group, task id, condition and three bonus id/count
 * pairs, all read as integers by column name. Each getter calls Initialize first, so the row fills
 * itself on first access. Initialize loads every field in one pass through
 * InitializeGeneratedFields, then hands off to the base, and returns false on any later call.
 */
using System.Runtime.CompilerServices;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

using NLog;

namespace ETHotfix
{
	public class SpringOutingDrawTaskConfig: ThemeTaskConfig
	{
		protected int m_Group;
		
		protected int m_TaskId;
		
		protected int m_Cond;
		
		/// <summary>
		/// Three bonus slots, each an id and a count read from BonusIdN and BonusNumN for N = 1 to
		/// 3.
		/// </summary>
		protected int m_BonusId1;
		
		protected int m_BonusNum1;
		
		protected int m_BonusId2;
		
		protected int m_BonusNum2;
		
		protected int m_BonusId3;
		
		protected int m_BonusNum3;
		
		public override int Group 
		{
			get
			{
				// Loads the row on first read; after that, Initialize returns at its guard.
				this.Initialize();
				return this.m_Group;
			}
			// The protected setter does not trigger loading, so InitializeGeneratedFields can use
			// it without a nested load.
			protected set
			{
				this.m_Group = value;
			}
		}
		
		public override int TaskId 
		{
			get
			{
				this.Initialize();
				return this.m_TaskId;
			}
			protected set
			{
				this.m_TaskId = value;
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
		
		public SpringOutingDrawTaskConfig()
		{
			// Marks every row of this type as carrying a bonus through the base flag.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Guards against loading twice; returns false when the fields are already in place.
			if (m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();
			// Base initialization runs only after this type's columns are read, and its result is
			// returned unchanged.
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The order here only sets the sequence of column reads; each value lands in its own
			// field, with the three overridden values routed through their setters.
			this.Group = this.QueryInt("Group");
			this.TaskId = this.QueryInt("TaskId");
			this.Cond = this.QueryInt("Cond");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
		}
	}
}

/*
 * Holds one puzzle-task row on ThemeTaskConfig: a number, a task id, a condition, a task argument,
 * a reset value and three bonus id/count pairs, all integers keyed by column name. Reading any
 * property calls Initialize, which loads the eleven columns once through InitializeGeneratedFields
 * and then lets the base finish. Repeated calls return false at the guard.
 */
using System.Runtime.CompilerServices;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

using NLog;

namespace ETHotfix
{
	public class SpringOutingPuzzleTaskConfig: ThemeTaskConfig
	{
		protected int m_No;
		
		protected int m_TaskId;
		
		protected int m_Cond;
		
		/// <summary>
		/// TaskArg is stored as a plain integer next to Cond; this class does not interpret either
		/// value.
		/// </summary>
		protected int m_TaskArg;
		
		protected int m_Reset;
		
		/// <summary>
		/// Three bonus slots numbered 1 to 3, read from BonusIdN and BonusNumN.
		/// </summary>
		protected int m_BonusId1;
		
		protected int m_BonusNum1;
		
		protected int m_BonusId2;
		
		protected int m_BonusNum2;
		
		protected int m_BonusId3;
		
		protected int m_BonusNum3;
		
		public override int No 
		{
			get
			{
				// Lazy load on first access.
				this.Initialize();
				return this.m_No;
			}
			// The setter is protected and does not load, so only this class and its subclasses can
			// change the value.
			protected set
			{
				this.m_No = value;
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
		
		/// <summary>
		/// TaskArg and Reset override base members, unlike the bonus properties, which exist only
		/// on this class.
		/// </summary>
		public override int TaskArg 
		{
			get
			{
				this.Initialize();
				return this.m_TaskArg;
			}
			protected set
			{
				this.m_TaskArg = value;
			}
		}
		
		public override int Reset 
		{
			get
			{
				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				this.m_Reset = value;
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
		
		public SpringOutingPuzzleTaskConfig()
		{
			// The base bonus flag is on for every puzzle-task row.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Skips reloading; false means no work was done.
			if (m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();
			// Base initialization follows the column reads and supplies the return value.
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Five overridden values go through setters, and six bonus values go straight into
			// their fields.
			this.No = this.QueryInt("No");
			this.TaskId = this.QueryInt("TaskId");
			this.Cond = this.QueryInt("Cond");
			this.TaskArg = this.QueryInt("TaskArg");
			this.Reset = this.QueryInt("Reset");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
		}
	}
}

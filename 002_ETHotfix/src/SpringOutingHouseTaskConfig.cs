/*
 * Holds one house-task row: group, task id, condition, reset and a single bonus id/count pair, all
 * integers read by column name. Getters load the row lazily through Initialize, which reads every
 * column once and then calls the base.
 */
using System.Runtime.CompilerServices;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

using NLog;

namespace ETHotfix
{
	public class SpringOutingHouseTaskConfig: ThemeTaskConfig
	{
		protected int m_Group;
		
		protected int m_TaskId;
		
		protected int m_Cond;
		
		protected int m_Reset;
		
		/// <summary>
		/// One bonus slot only, read from columns BonusId1 and BonusNum1.
		/// </summary>
		protected int m_BonusId1;
		
		protected int m_BonusNum1;
		
		public override int Group 
		{
			get
			{
				// The first read loads all six columns; later reads stop at Initialize's guard.
				this.Initialize();
				return this.m_Group;
			}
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
		
		public SpringOutingHouseTaskConfig()
		{
			// Sets the base bonus flag for every house-task row.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}

			// Columns are read before base.Initialize, whose result is returned.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Overridden values go through protected setters, which never trigger loading
			// themselves.
			this.Group = this.QueryInt("Group");
			this.TaskId = this.QueryInt("TaskId");
			this.Cond = this.QueryInt("Cond");
			this.Reset = this.QueryInt("Reset");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
		}
	}
}

/*
 * Holds one sign row: a group, a number, a condition, a description string and three bonus
 * id/count pairs, read by column name. Getters call Initialize, so the row loads on first access.
 * Initialize reads all ten columns once, then passes control to the base, and returns false on
 * repeat calls.
 */
using System.Runtime.CompilerServices;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

using NLog;

namespace ETHotfix
{
	public class SpringOutingSignConfig: ThemeConfig
	{
		protected int m_Group;
		
		protected int m_No;
		
		protected int m_Cond;
		
		/// <summary>
		/// Text column read with QueryString; null until the row loads.
		/// </summary>
		protected string m_Desc;
		
		/// <summary>
		/// Three bonus slots from BonusIdN and BonusNumN, N = 1 to 3.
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
				// Loads on first use, and is only a guard check afterwards.
				this.Initialize();
				return this.m_Group;
			}
			protected set
			{
				this.m_Group = value;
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
		
		/// <summary>
		/// Desc overrides a base string member, so code that holds a base type still reads it
		/// through this lazy getter.
		/// </summary>
		public override string Desc 
		{
			get
			{
				this.Initialize();
				return this.m_Desc;
			}
			protected set
			{
				this.m_Desc = value;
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
		
		public SpringOutingSignConfig()
		{
			// The base bonus flag is set for every sign row.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Already loaded: return false and leave the fields as they are.
			if (m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The attribute keeps this method out of JIT inlining and optimization.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Group = this.QueryInt("Group");
			this.No = this.QueryInt("No");
			this.Cond = this.QueryInt("Cond");
			// Desc is the only string column in this row.
			this.Desc = this.QueryString("Desc");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
		}
	}
}

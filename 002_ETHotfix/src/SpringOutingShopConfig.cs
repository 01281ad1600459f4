/*
 * Holds one shop row on ThemeConfig: loop, number, group, reset and condition integers, an icon
 * string, a worth value, two integer arrays of cost items and cost counts, and one bonus id/count
 * pair. Properties load lazily: each getter calls Initialize, which reads every column by name
 * once and then calls the base.
 */
using System.Runtime.CompilerServices;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

using NLog;

namespace ETHotfix
{
	public class SpringOutingShopConfig: ThemeConfig
	{
		protected int m_Loops;
		
		protected int m_No;
		
		protected int m_Group;
		
		protected int m_Reset;
		
		protected int m_Cond;
		
		protected string m_Icon;
		
		protected int m_Worth;
		
		/// <summary>
		/// Loaded with QueryIntArrayS, separately from m_CostNums.
		/// </summary>
		protected int[] m_CostItems;
		
		protected int[] m_CostNums;
		
		protected int m_BonusId1;
		
		protected int m_BonusNum1;
		
		public override int Loops 
		{
			get
			{
				this.Initialize();
				return this.m_Loops;
			}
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
		
		public override int Group 
		{
			get
			{
				this.Initialize();
				return this.m_Group;
			}
			protected set
			{
				this.m_Group = value;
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
		
		public override string Icon 
		{
			get
			{
				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				this.m_Icon = value;
			}
		}
		
		public override int Worth 
		{
			get
			{
				this.Initialize();
				return this.m_Worth;
			}
			protected set
			{
				this.m_Worth = value;
			}
		}
		
		public override int[] CostItems 
		{
			get
			{
				this.Initialize();
				// Returns the stored array itself, so a caller that writes into it changes this
				// row's cost data.
				return this.m_CostItems;
			}
			protected set
			{
				this.m_CostItems = value;
			}
		}
		
		public override int[] CostNums 
		{
			get
			{
				this.Initialize();
				return this.m_CostNums;
			}
			protected set
			{
				this.m_CostNums = value;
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
		
		public SpringOutingShopConfig()
		{
			// Flags every shop row as carrying a bonus.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Guard: the columns are not read a second time.
			if (m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Group = this.QueryInt("Group");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Icon = this.QueryString("Icon");
			this.Worth = this.QueryInt("Worth");
			// Both cost arrays come from QueryIntArrayS and are stored as returned.
			this.CostItems = this.QueryIntArrayS("CostItems");
			this.CostNums = this.QueryIntArrayS("CostNums");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
		}
	}
}

/*
 * Loads the "WildRoarItemConfig" data into an ACategory of WildRoarItemConfig rows. Each row has
 * eight integer columns and one fixed-point Value, all read lazily on first property access
 * through Initialize. The category is exposed through the static Instance after base.EndInit
 * completes.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741056)]
	public class WildRoarItemConfigCategory : ACategory<WildRoarItemConfig>
	{
		/// <summary>
		/// Null until EndInit has run on a category instance.
		/// </summary>
		public static WildRoarItemConfigCategory Instance;
		public override Type ConfigType { get { return typeof(WildRoarItemConfig); } }
		public override string ConfigFile { get { return "WildRoarItemConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class WildRoarItemConfig : IConfig
	{
		/// <summary>
		/// Named integers 1 to 5, fixed at compile time and the same for every row; no code in this
		/// class uses them.
		/// </summary>
		public const int Snowstorm = 1;
		public const int ReaperMissile = 2;
		public const int CollisionEx = 3;
		public const int Tornado = 4;
		public const int AccelerationOfTime = 5;
		protected int m_Item;
		public int Item 
		{ 
			get
			{
				Initialize();
				return this.m_Item;
			}
			protected set
			{
				this.m_Item = value;
			}
		}
		protected int m_Score;
		public int Score 
		{ 
			get
			{
				Initialize();
				return this.m_Score;
			}
			protected set
			{
				this.m_Score = value;
			}
		}
		protected int m_Cost;
		public int Cost 
		{ 
			get
			{
				Initialize();
				return this.m_Cost;
			}
			protected set
			{
				this.m_Cost = value;
			}
		}
		protected int m_Limit;
		public int Limit 
		{ 
			get
			{
				Initialize();
				return this.m_Limit;
			}
			protected set
			{
				this.m_Limit = value;
			}
		}
		protected int m_Type;
		public int Type 
		{ 
			get
			{
				Initialize();
				return this.m_Type;
			}
			protected set
			{
				this.m_Type = value;
			}
		}
		protected int m_Time;
		public int Time 
		{ 
			get
			{
				Initialize();
				return this.m_Time;
			}
			protected set
			{
				this.m_Time = value;
			}
		}
		/// <summary>
		/// Read with QueryFix64 into the fixed-point Fix64 type rather than a float, unlike the
		/// plain int columns around it.
		/// </summary>
		protected Fix64 m_Value;
		public Fix64 Value 
		{ 
			get
			{
				Initialize();
				return this.m_Value;
			}
			protected set
			{
				this.m_Value = value;
			}
		}
		protected int m_MaxUse;
		public int MaxUse 
		{ 
			get
			{
				Initialize();
				return this.m_MaxUse;
			}
			protected set
			{
				this.m_MaxUse = value;
			}
		}
		protected int m_Free;
		public int Free 
		{ 
			get
			{
				Initialize();
				return this.m_Free;
			}
			protected set
			{
				this.m_Free = value;
			}
		}
		/// <summary>
		/// Leaves the inherited m_HasBonus flag false for this row type.
		/// </summary>
		public WildRoarItemConfig()
		{
			this.m_HasBonus = false;
		}
		/// <summary>
		/// Returns false with no reads once m_Initialized is true. Otherwise it loads the nine
		/// columns and returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Every column is looked up by its literal name, so the strings here must match the
			// data's column headers.
			this.m_Item = QueryInt("Item");
			this.m_Score = QueryInt("Score");
			this.m_Cost = QueryInt("Cost");
			this.m_Limit = QueryInt("Limit");
			this.m_Type = QueryInt("Type");
			this.m_Time = QueryInt("Time");
			this.m_Value = QueryFix64("Value");
			this.m_MaxUse = QueryInt("MaxUse");
			this.m_Free = QueryInt("Free");
		}


	}
}

/*
 * Loads "WorldTreeConfig" into an ACategory of WorldTreeConfig rows. A row holds an integer Cost,
 * six string/Fix64 pairs named Attr1/Value1 through Attr6/Value6, and a boolean IsSpecial. Every
 * getter calls Initialize, which reads the fourteen columns once and then passes to
 * base.Initialize. The category is exposed through Instance after base.EndInit has finished.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class WorldTreeConfigCategory : ACategory<WorldTreeConfig>
	{
		/// <summary>
		/// Null until a category instance completes EndInit.
		/// </summary>
		public static WorldTreeConfigCategory Instance;
		public override Type ConfigType { get { return typeof(WorldTreeConfig); } }
		public override string ConfigFile { get { return "WorldTreeConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class WorldTreeConfig : IConfig
	{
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
		/// <summary>
		/// Each AttrN string read by QueryString goes with the ValueN Fix64 of the same digit;
		/// pairs 1 to 6 all follow this layout.
		/// </summary>
		protected string m_Attr1;
		public string Attr1 
		{ 
			get
			{
				Initialize();
				return this.m_Attr1;
			}
			protected set
			{
				this.m_Attr1 = value;
			}
		}
		protected Fix64 m_Value1;
		public Fix64 Value1 
		{ 
			get
			{
				Initialize();
				return this.m_Value1;
			}
			protected set
			{
				this.m_Value1 = value;
			}
		}
		protected string m_Attr2;
		public string Attr2 
		{ 
			get
			{
				Initialize();
				return this.m_Attr2;
			}
			protected set
			{
				this.m_Attr2 = value;
			}
		}
		protected Fix64 m_Value2;
		public Fix64 Value2 
		{ 
			get
			{
				Initialize();
				return this.m_Value2;
			}
			protected set
			{
				this.m_Value2 = value;
			}
		}
		protected string m_Attr3;
		public string Attr3 
		{ 
			get
			{
				Initialize();
				return this.m_Attr3;
			}
			protected set
			{
				this.m_Attr3 = value;
			}
		}
		protected Fix64 m_Value3;
		public Fix64 Value3 
		{ 
			get
			{
				Initialize();
				return this.m_Value3;
			}
			protected set
			{
				this.m_Value3 = value;
			}
		}
		/// <summary>
		/// IsSpecial sits between pairs 3 and 4 both in declaration and in read order.
		/// </summary>
		protected bool m_IsSpecial;
		public bool IsSpecial 
		{ 
			get
			{
				Initialize();
				return this.m_IsSpecial;
			}
			protected set
			{
				this.m_IsSpecial = value;
			}
		}
		protected string m_Attr4;
		public string Attr4 
		{ 
			get
			{
				Initialize();
				return this.m_Attr4;
			}
			protected set
			{
				this.m_Attr4 = value;
			}
		}
		protected Fix64 m_Value4;
		public Fix64 Value4 
		{ 
			get
			{
				Initialize();
				return this.m_Value4;
			}
			protected set
			{
				this.m_Value4 = value;
			}
		}
		protected string m_Attr5;
		public string Attr5 
		{ 
			get
			{
				Initialize();
				return this.m_Attr5;
			}
			protected set
			{
				this.m_Attr5 = value;
			}
		}
		protected Fix64 m_Value5;
		public Fix64 Value5 
		{ 
			get
			{
				Initialize();
				return this.m_Value5;
			}
			protected set
			{
				this.m_Value5 = value;
			}
		}
		protected string m_Attr6;
		public string Attr6 
		{ 
			get
			{
				Initialize();
				return this.m_Attr6;
			}
			protected set
			{
				this.m_Attr6 = value;
			}
		}
		protected Fix64 m_Value6;
		public Fix64 Value6 
		{ 
			get
			{
				Initialize();
				return this.m_Value6;
			}
			protected set
			{
				this.m_Value6 = value;
			}
		}
		/// <summary>
		/// Sets the inherited m_HasBonus flag to false at construction.
		/// </summary>
		public WorldTreeConfig()
		{
			this.m_HasBonus = false;
		}
		/// <summary>
		/// A repeated call returns false and re-reads nothing. The first call loads all fourteen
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

		/// <summary>
		/// The JIT compiles this as its own method, without inlining or optimization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Columns are read one by one by literal name, alternating string and Fix64 readers
			// for each pair.
			this.m_Cost = QueryInt("Cost");
			this.m_Attr1 = QueryString("Attr1");
			this.m_Value1 = QueryFix64("Value1");
			this.m_Attr2 = QueryString("Attr2");
			this.m_Value2 = QueryFix64("Value2");
			this.m_Attr3 = QueryString("Attr3");
			this.m_Value3 = QueryFix64("Value3");
			this.m_IsSpecial = QueryBoolean("IsSpecial");
			this.m_Attr4 = QueryString("Attr4");
			this.m_Value4 = QueryFix64("Value4");
			this.m_Attr5 = QueryString("Attr5");
			this.m_Value5 = QueryFix64("Value5");
			this.m_Attr6 = QueryString("Attr6");
			this.m_Value6 = QueryFix64("Value6");
		}


	}
}

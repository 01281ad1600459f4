/*
 * Loads the "WildPoarLegionWeeklyRankConfig" data through a RankBonusConfigCategory and defines
 * its row type, which has a Max/Min pair and four bonus slots. Each slot holds an item type, a
 * count and an id. Every public getter calls Initialize first, so a row's columns are read on the
 * first property access and later reads come from the protected fields. Initialize reads all
 * fourteen columns by name through the inherited Query helpers and then hands over to
 * base.Initialize. The category publishes itself in the static Instance only after base.EndInit
 * has finished.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class WildPoarLegionWeeklyRankConfigCategory : RankBonusConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs on a category object; after that it refers to the most recent
		/// instance whose EndInit completed.
		/// </summary>
		public static WildPoarLegionWeeklyRankConfigCategory Instance;
		public override Type ConfigType { get { return typeof(WildPoarLegionWeeklyRankConfig); } }
		public override string ConfigFile { get { return "WildPoarLegionWeeklyRankConfig"; } }

		/// <summary>
		/// base.EndInit runs first, so Instance is only assigned once the base class has finished
		/// its own end-of-load step.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class WildPoarLegionWeeklyRankConfig : RankBonusConfig
	{
		protected int m_Max;
		/// <summary>
		/// Overrides the base Max, so a read through a RankBonusConfig reference also lands here
		/// and triggers the row's column load.
		/// </summary>
		public override int Max 
		{ 
			get
			{
				Initialize();
				return this.m_Max;
			}
			// The setter only stores the value and never calls Initialize, which lets
			// InitializeGeneratedFields assign through this.Max without re-entering the load.
			protected set
			{
				this.m_Max = value;
			}
		}
		protected int m_Min;
		public override int Min 
		{ 
			get
			{
				Initialize();
				return this.m_Min;
			}
			protected set
			{
				this.m_Min = value;
			}
		}
		/// <summary>
		/// Each bonus slot is read from columns sharing one suffix: for example BonusType2,
		/// BonusNum2 and BonusId2 fill slot 2, and slots 1 to 4 follow that pattern.
		/// </summary>
		protected ETModel.ItemType m_BonusType1;
		public ETModel.ItemType BonusType1 
		{ 
			get
			{
				Initialize();
				return this.m_BonusType1;
			}
			protected set
			{
				this.m_BonusType1 = value;
			}
		}
		protected int m_BonusNum1;
		public int BonusNum1 
		{ 
			get
			{
				Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		protected int m_BonusId1;
		public int BonusId1 
		{ 
			get
			{
				Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		protected ETModel.ItemType m_BonusType2;
		public ETModel.ItemType BonusType2 
		{ 
			get
			{
				Initialize();
				return this.m_BonusType2;
			}
			protected set
			{
				this.m_BonusType2 = value;
			}
		}
		protected int m_BonusNum2;
		public int BonusNum2 
		{ 
			get
			{
				Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		protected int m_BonusId2;
		public int BonusId2 
		{ 
			get
			{
				Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		protected ETModel.ItemType m_BonusType3;
		public ETModel.ItemType BonusType3 
		{ 
			get
			{
				Initialize();
				return this.m_BonusType3;
			}
			protected set
			{
				this.m_BonusType3 = value;
			}
		}
		protected int m_BonusNum3;
		public int BonusNum3 
		{ 
			get
			{
				Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		protected int m_BonusId3;
		public int BonusId3 
		{ 
			get
			{
				Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		protected ETModel.ItemType m_BonusType4;
		public ETModel.ItemType BonusType4 
		{ 
			get
			{
				Initialize();
				return this.m_BonusType4;
			}
			protected set
			{
				this.m_BonusType4 = value;
			}
		}
		protected int m_BonusNum4;
		public int BonusNum4 
		{ 
			get
			{
				Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				this.m_BonusNum4 = value;
			}
		}
		protected int m_BonusId4;
		public int BonusId4 
		{ 
			get
			{
				Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				this.m_BonusId4 = value;
			}
		}
		/// <summary>
		/// Sets the inherited m_HasBonus flag to true when the row is built, before any column has
		/// been read.
		/// </summary>
		public WildPoarLegionWeeklyRankConfig()
		{
			this.m_HasBonus = true;
		}
		/// <summary>
		/// If m_Initialized is already true, returns false and re-reads nothing. Otherwise it fills
		/// all fourteen fields and returns what base.Initialize returns. A getter that reaches this
		/// path pays for the whole row once.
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
		/// NoInlining and NoOptimization make the JIT keep this as a separate, unoptimized method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Columns are matched by these literal strings, so renaming a property does not change
			// which column it reads. Max and Min go through their protected setters while the
			// bonus fields are written directly; both routes store into the same fields.
			this.Max = QueryInt("Max");
			this.Min = QueryInt("Min");
			this.m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusType2 = QueryEnum<ETModel.ItemType>("BonusType2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusType3 = QueryEnum<ETModel.ItemType>("BonusType3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusType4 = QueryEnum<ETModel.ItemType>("BonusType4");
			this.m_BonusNum4 = QueryInt("BonusNum4");
			this.m_BonusId4 = QueryInt("BonusId4");
		}


	}
}

/*
 * Loads the "WildPoarPlayerDailyRankConfig" data as a RankBonusConfigCategory and defines its row
 * type: a Max/Min pair plus three bonus slots, each made of an item type, count and id. Property
 * getters trigger Initialize, which reads the eleven columns once and then defers to
 * base.Initialize. Later reads return the stored fields. The category becomes reachable through
 * the static Instance when its EndInit completes.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class WildPoarPlayerDailyRankConfigCategory : RankBonusConfigCategory
	{
		/// <summary>
		/// Stays null until some category object finishes EndInit, and is then overwritten by each
		/// later one.
		/// </summary>
		public static WildPoarPlayerDailyRankConfigCategory Instance;
		public override Type ConfigType { get { return typeof(WildPoarPlayerDailyRankConfig); } }
		public override string ConfigFile { get { return "WildPoarPlayerDailyRankConfig"; } }

		/// <summary>
		/// Publishing Instance after base.EndInit means code reading Instance sees a category whose
		/// base load step has already run.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class WildPoarPlayerDailyRankConfig : RankBonusConfig
	{
		protected int m_Max;
		/// <summary>
		/// Because this overrides the base Max, code holding a RankBonusConfig reference still goes
		/// through this lazy getter.
		/// </summary>
		public override int Max 
		{ 
			get
			{
				Initialize();
				return this.m_Max;
			}
			// Storing without calling Initialize keeps the assignment in InitializeGeneratedFields
			// from looping back into the load.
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
		/// Slots 1 to 3 each pair an ETModel.ItemType parsed by QueryEnum with two integer columns
		/// that carry the same digit suffix.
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
		/// <summary>
		/// Marks rows of this type with the inherited m_HasBonus flag set to true at construction.
		/// </summary>
		public WildPoarPlayerDailyRankConfig()
		{
			this.m_HasBonus = true;
		}
		/// <summary>
		/// A second call returns false without touching any field. The first call reads every
		/// column and returns whatever base.Initialize returns.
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
		/// The method is compiled as its own unoptimized, non-inlined call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Eleven columns are read in this order, each by its literal column name. Max and Min
			// use their setters, and the slot fields are assigned directly.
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
		}


	}
}

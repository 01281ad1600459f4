/*
 * Defines the rank bonus table read from Theme/MidAutumnStackRankConfig. Unlike the theme tables,
 * its category derives from RankGroupBonusConfigCategory and is tagged CollectType.ActivityConfig,
 * and its rows derive from RankBonusConfig. Each row carries Group, Max, Min and five bonus
 * id/count pairs, read lazily: the first property getter calls Initialize, which copies every
 * column before calling the base Initialize. The category publishes itself as Instance after
 * EndInit.
 */
using System;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(CollectType.ActivityConfig)]
	public class MidAutumnStackRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Set only once base.EndInit has returned; null before that.
		/// </summary>
		public static MidAutumnStackRankConfigCategory Instance;

		public override Type ConfigType => typeof(MidAutumnStackRankConfig);

		public override string ConfigFile => @"Theme/MidAutumnStackRankConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class MidAutumnStackRankConfig: RankBonusConfig
	{
		protected int m_Group;
		protected int m_Max;
		protected int m_Min;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;
		protected int m_BonusId5;
		protected int m_BonusNum5;
		
		/// <summary>
		/// Group, Max and Min override members of RankBonusConfig, so base-typed code reads these
		/// values.
		/// </summary>
		public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
		public override int Max { get { Initialize(); return m_Max; } protected set { m_Max = value; } }
		public override int Min { get { Initialize(); return m_Min; } protected set { m_Min = value; } }
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
		public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
		public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
		public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
		public int BonusId5 { get { Initialize(); return m_BonusId5; } protected set { m_BonusId5 = value; } }
		public int BonusNum5 { get { Initialize(); return m_BonusNum5; } protected set { m_BonusNum5 = value; } }
		
		/// <summary>
		/// Constructing a row reads nothing; columns load on first property access.
		/// </summary>
		public MidAutumnStackRankConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// An initialized row skips reloading and returns false.
			if (m_Initialized)
			{
				return false;
			}
			
			// Callers get back the result of base.Initialize on the first, loading call.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this loader.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Group = this.QueryInt("Group");
			this.Max = this.QueryInt("Max");
			this.Min = this.QueryInt("Min");
			// Five bonus id/count pairs are read, numbered 1 to 5.
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
			m_BonusId4 = this.QueryInt("BonusId4");
			m_BonusNum4 = this.QueryInt("BonusNum4");
			m_BonusId5 = this.QueryInt("BonusId5");
			m_BonusNum5 = this.QueryInt("BonusNum5");
		}
			
		
	}
}

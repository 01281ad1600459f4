/*
 * Defines a server-only table of ranked reward rows grouped by a Group number, with a category
 * derived from RankGroupBonusConfigCategory. The category reports the row type and a path under
 * Theme, and it sets the static Instance once base.EndInit is done. Each row overrides Group, Max
 * and Min from RankBonusConfig and adds five BonusId/BonusNum pairs. That makes thirteen integer
 * columns in all, which load together on the first read of any property.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Only SERVER is set here, so this category carries the server flag without the client one
	/// that most categories nearby use.
	/// </summary>
	[ConfigAttribute(AConfigComponet.SERVER)]
	public class HalfAnniversarQuestionRankConfigCategory : RankGroupBonusConfigCategory 
	{
		public static HalfAnniversarQuestionRankConfigCategory Instance;
		public override Type ConfigType { get { return typeof(HalfAnniversarQuestionRankConfig); }}
		public override string ConfigFile { get { return "Theme/HalfAnniversarQuestionRankConfig"; }}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class HalfAnniversarQuestionRankConfig : RankBonusConfig
	{
		protected int m_Group;
		/// <summary>
		/// Group is an override, so reads through a RankBonusConfig reference also pass through
		/// this getter and trigger the lazy fill.
		/// </summary>
		public override int Group
		{
			get
			{
				Initialize();
				return this.m_Group;
			}

			protected set
			{
				this.m_Group = value;
			}
		}
		protected int m_Max;
		public override int Max
		{
			get
			{
				Initialize();
				return this.m_Max;
			}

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
		protected int m_BonusId5;
		public int BonusId5
		{
			get
			{
				Initialize();
				return this.m_BonusId5;
			}

			protected set
			{
				this.m_BonusId5 = value;
			}
		}
		protected int m_BonusNum5;
		public int BonusNum5
		{
			get
			{
				Initialize();
				return this.m_BonusNum5;
			}

			protected set
			{
				this.m_BonusNum5 = value;
			}
		}

		public HalfAnniversarQuestionRankConfig()
		{
			// The constructor sets m_HasBonus to true because the row carries five bonus pairs.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if(this.m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			// Returns whatever base.Initialize returns once this row's columns are set; the
			// getters discard that value.
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, Max and Min are read first, then bonus pairs 1 to 5, each as an Id column
			// followed by its Num column.
			this.Group = this.QueryInt("Group");
			this.Max = this.QueryInt("Max");
			this.Min = this.QueryInt("Min");
			this.BonusId1 = this.QueryInt("BonusId1");
			this.BonusNum1 = this.QueryInt("BonusNum1");
			this.BonusId2 = this.QueryInt("BonusId2");
			this.BonusNum2 = this.QueryInt("BonusNum2");
			this.BonusId3 = this.QueryInt("BonusId3");
			this.BonusNum3 = this.QueryInt("BonusNum3");
			this.BonusId4 = this.QueryInt("BonusId4");
			this.BonusNum4 = this.QueryInt("BonusNum4");
			this.BonusId5 = this.QueryInt("BonusId5");
			this.BonusNum5 = this.QueryInt("BonusNum5");
		}
	}
}

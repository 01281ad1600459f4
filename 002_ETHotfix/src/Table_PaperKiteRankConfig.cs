/*
 * Loads "Theme/PaperKiteRankConfig" into a RankGroupBonusConfigCategory whose rows are
 * RankBonusConfig entries. Each row overrides Group, Max and Min from its base and adds five bonus
 * id and count pairs. All thirteen integers are read on the first property access. The category
 * stores itself in the static Instance after the base EndInit. Its Config attribute value differs
 * from the one on the other categories in this document.
 */
using System;
using ETModel;
using SVector3 = ETModel.SVector3;
using SQuaternion = ETModel.SQuaternion;
using FP = Fix64;

namespace ETHotfix
{
	[Config(1073742080)]
	public class PaperKiteRankConfigCategory : RankGroupBonusConfigCategory
	{
		public static PaperKiteRankConfigCategory Instance;

		public override Type ConfigType { get { return typeof(PaperKiteRankConfig); } }
		public override string ConfigFile { get { return "Theme/PaperKiteRankConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			// Instance stays null until the base EndInit has returned and this line runs.
			Instance = this;
		}
	}

	public class PaperKiteRankConfig: RankBonusConfig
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
		/// Code holding a RankBonusConfig reference reads Group through this override. The override
		/// is backed by this class's own field and triggers the lazy load.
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

		/// <summary>
		/// Max and Min are overrides as well, so base-typed range checks read these loaded values.
		/// </summary>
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

		public PaperKiteRankConfig() 
		{
			// Set to true to match the five bonus pairs below.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// The first call loads thirteen columns and returns whatever base.Initialize returns.
			// Any later call returns false straight away.
			if(m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization
			| System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// Group, Max and Min are stored through their protected setters, which do not call
			// Initialize. The bonus fields are written directly, and both routes just store the
			// value.
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			// Each id column pairs with the count of the same number, for example BonusId3 with
			// BonusNum3, through slot 5.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_BonusId5 = QueryInt("BonusId5");
			m_BonusNum5 = QueryInt("BonusNum5");
		}
	}
}

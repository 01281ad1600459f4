/*
 * Holds one rank-bonus row with a group, a Min/Max pair and five bonus id and count pairs, all
 * read as integers from the row by column name. Each public getter calls Initialize before it
 * returns its field, so values are pulled from the row on first read, not at construction.
 * Initialize fills the fields through InitializeGeneratedFields and then returns the result of
 * RankBonusConfig.Initialize.
 */
using System.Runtime.CompilerServices;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	/// <summary>
	/// Group, Max and Min override RankBonusConfig members. The five BonusId/BonusNum pairs are
	/// declared only here.
	/// </summary>
	public class IceSnowDrawRankConfig : RankBonusConfig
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
		/// Every property in this class follows this pattern: the getter runs Initialize so the
		/// backing field is filled before it is read, and the protected setter only stores the
		/// value.
		/// </summary>
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}


		public override int Max
		{
			get
			{
				Initialize();
				return m_Max;
			}
			protected set
			{
				m_Max = value;
			}
		}


		public override int Min
		{
			get
			{
				Initialize();
				return m_Min;
			}
			protected set
			{
				m_Min = value;
			}
		}


		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}


		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}


		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}


		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}


		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}


		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}


		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}


		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}


		public int BonusId5
		{
			get
			{
				Initialize();
				return m_BonusId5;
			}
			protected set
			{
				m_BonusId5 = value;
			}
		}


		public int BonusNum5
		{
			get
			{
				Initialize();
				return m_BonusNum5;
			}
			protected set
			{
				m_BonusNum5 = value;
			}
		}


		/// <summary>
		/// Sets the inherited m_HasBonus flag during construction, so it is already true before any
		/// getter triggers Initialize.
		/// </summary>
		public IceSnowDrawRankConfig() { m_HasBonus = true; }

		/// <summary>
		/// Once m_Initialized is set, this returns false and does not re-read the row. Otherwise it
		/// loads the fields first and then returns whatever the base Initialize returns.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep this a separate, unoptimized method. Group, Max and
		/// Min are assigned through their protected setters and the bonus values go straight to the
		/// fields. Both paths only store the value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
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

/*
 * Typed view of one war star row keyed by Group and Star. It holds Fix64 Atk, Hp, Def and Res
 * values, a Score, a Difficulty and three bonus id and count pairs, all read when a getter first
 * calls Initialize. LegionWarStarConfigCategory uses Group and Star as its two lookup keys.
 */
using ETModel;
using System;
namespace ETHotfix
{
	public partial class LegionWarStarConfig : IConfig
	{
		protected Int32 m_Group;
		protected Int32 m_Star;
		/// <summary>
		/// QueryFix64 fills the Fix64 fields and QueryInt fills the Int32 ones.
		/// </summary>
		protected Fix64 m_Atk;
		protected Fix64 m_Hp;
		protected Fix64 m_Def;
		protected Fix64 m_Res;
		protected Int32 m_Score;
		protected Int32 m_Difficulty;
		protected Int32 m_BonusId1;
		protected Int32 m_BonusNum1;
		protected Int32 m_BonusId2;
		protected Int32 m_BonusNum2;
		protected Int32 m_BonusId3;
		protected Int32 m_BonusNum3;
		/// <summary>
		/// Each getter runs Initialize first, so reading any one property loads every field of the
		/// row.
		/// </summary>
		public Int32 Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
		public Int32 Star { get { Initialize(); return m_Star; } protected set { m_Star = value; } }
		public Fix64 Atk { get { Initialize(); return m_Atk; } protected set { m_Atk = value; } }
		public Fix64 Hp { get { Initialize(); return m_Hp; } protected set { m_Hp = value; } }
		public Fix64 Def { get { Initialize(); return m_Def; } protected set { m_Def = value; } }
		public Fix64 Res { get { Initialize(); return m_Res; } protected set { m_Res = value; } }
		public Int32 Score { get { Initialize(); return m_Score; } protected set { m_Score = value; } }
		public Int32 Difficulty { get { Initialize(); return m_Difficulty; } protected set { m_Difficulty = value; } }
		public Int32 BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public Int32 BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		public Int32 BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		public Int32 BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
		public Int32 BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		public Int32 BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
		public LegionWarStarConfig()
		{
			// Unlike the box, red packet and level rows, this row sets the inherited m_HasBonus
			// flag to true.
			m_HasBonus = true;
		}
	}
	public partial class LegionWarStarConfig
	{
		public override bool Initialize()
		{
			// Once m_Initialized is set, further calls return false without touching the fields.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// Writes the backing fields directly, because going through the properties would call
		/// Initialize again before the base has run.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Group = QueryInt( "Group" );
			m_Star = QueryInt( "Star" );
			m_Atk = QueryFix64( "Atk" );
			m_Hp = QueryFix64( "Hp" );
			m_Def = QueryFix64( "Def" );
			m_Res = QueryFix64( "Res" );
			m_Score = QueryInt( "Score" );
			m_Difficulty = QueryInt( "Difficulty" );
			m_BonusId1 = QueryInt( "BonusId1" );
			m_BonusNum1 = QueryInt( "BonusNum1" );
			m_BonusId2 = QueryInt( "BonusId2" );
			m_BonusNum2 = QueryInt( "BonusNum2" );
			m_BonusId3 = QueryInt( "BonusId3" );
			m_BonusNum3 = QueryInt( "BonusNum3" );
		}
	}
}

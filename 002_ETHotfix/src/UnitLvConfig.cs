/*
 * Holds one level row listing the level cap unlocked by a breakthrough and the levels that unlock
 * the red, purple and green skills. All four are ints, read from same-named columns when a getter
 * first calls Initialize.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	public class UnitLvConfig : IConfig
	{
		#region generated fields
		/// <summary>
		/// Each of the four fields is a level threshold; Upper is the cap and the other three are
		/// unlock levels per skill color.
		/// </summary>
		protected int m_Upper;
		protected int m_Skill;
		protected int m_PurpleSkill;
		protected int m_GreenSkill;

		/// <summary>
		/// 突破解开上限等级
		/// </summary>
		public int Upper { get { Initialize(); return m_Upper; } protected set { m_Upper = value;} }

		/// <summary>
		/// 红色技能解锁等级
		/// </summary>
		public int Skill { get { Initialize(); return m_Skill; } protected set { m_Skill = value;} }

		/// <summary>
		/// 紫色技能解锁等级
		/// </summary>
		public int PurpleSkill { get { Initialize(); return m_PurpleSkill; } protected set { m_PurpleSkill = value;} }

		/// <summary>
		/// 绿色技能解锁等级
		/// </summary>
		public int GreenSkill { get { Initialize(); return m_GreenSkill; } protected set { m_GreenSkill = value;} }
		#endregion

		public UnitLvConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Returns false without reading when m_Initialized is already true; otherwise all four
		/// thresholds are read before the base Initialize result is returned.
		/// </summary>
		public override bool Initialize()
		{
			if( m_Initialized )
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Upper = QueryInt("Upper");
			m_Skill = QueryInt("Skill");
			m_PurpleSkill = QueryInt("PurpleSkill");
			m_GreenSkill = QueryInt("GreenSkill");
		}
	}
}

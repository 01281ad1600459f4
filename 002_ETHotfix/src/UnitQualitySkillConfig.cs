/*
 * Holds one quality-skill row made of three id and level pairs: the signature skill, the common
 * skill and the normal skill. Each pair is read as two ints from same-named columns on the first
 * getter call through Initialize; a skill id is meant to be read together with the level field
 * that follows it.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	/// <summary>
	/// 角色品质技能
	/// </summary>
	public class UnitQualitySkillConfig : IConfig
	{
		#region generated fields
		/// <summary>
		/// The six fields form three id and level pairs in order Skill/SkillLv,
		/// CommonSkill/CommonSkillLv, NormalSkill/NormalSkillLv.
		/// </summary>
		protected int m_Skill;
		protected int m_SkillLv;
		protected int m_CommonSkill;
		protected int m_CommonSkillLv;
		protected int m_NormalSkill;
		protected int m_NormalSkillLv;

		/// <summary>
		/// 特色技ID
		/// </summary>
		public int Skill { get { Initialize(); return m_Skill; } protected set { m_Skill = value;} }

		/// <summary>
		/// 特色技等级
		/// </summary>
		public int SkillLv { get { Initialize(); return m_SkillLv; } protected set { m_SkillLv = value;} }

		/// <summary>
		/// 美化通用技ID
		/// </summary>
		public int CommonSkill { get { Initialize(); return m_CommonSkill; } protected set { m_CommonSkill = value;} }

		/// <summary>
		/// 美化通用技等级
		/// </summary>
		public int CommonSkillLv { get { Initialize(); return m_CommonSkillLv; } protected set { m_CommonSkillLv = value;} }

		/// <summary>
		/// 普通技ID
		/// </summary>
		public int NormalSkill { get { Initialize(); return m_NormalSkill; } protected set { m_NormalSkill = value;} }

		/// <summary>
		/// 普通技等级
		/// </summary>
		public int NormalSkillLv { get { Initialize(); return m_NormalSkillLv; } protected set { m_NormalSkillLv = value;} }
		#endregion

		public UnitQualitySkillConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Once m_Initialized is true this returns false and leaves the cached pairs as they are;
		/// on the first call all six ints are read and then the base Initialize result is returned.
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
			// Columns are read in pair order; each key string must match the column name in the
			// data.
			m_Skill = QueryInt("Skill");
			m_SkillLv = QueryInt("SkillLv");
			m_CommonSkill = QueryInt("CommonSkill");
			m_CommonSkillLv = QueryInt("CommonSkillLv");
			m_NormalSkill = QueryInt("NormalSkill");
			m_NormalSkillLv = QueryInt("NormalSkillLv");
		}
	}
}

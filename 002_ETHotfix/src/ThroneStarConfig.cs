/*
 * Holds one row of the throne star table: quality, star, slot, chip count, skill level, hp,
 * attack, defence, and fixed-point damage reduction and damage. Getters call Initialize, so the
 * row is read on first property access and cached afterwards. ThroneStarConfigCategory groups
 * these rows by quality, derives per-quality maxima from Slot, Star and SkillLv, and reads Chip as
 * the chip count of a star.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	public class ThroneStarConfig : ETModel.IConfig
	{
		/// <summary>
		/// Key under which ThroneStarConfigCategory files this row into a ThroneStarGroupConfig.
		/// </summary>
		protected int m_Quality = default;
        public int Quality
        {
            get { Initialize(); return m_Quality; }
            protected set { m_Quality = value; }
        }
		
		protected int m_Star = default;
        public int Star
        {
            get { Initialize(); return m_Star; }
            protected set { m_Star = value; }
        }
		
		/// <summary>
		/// Used to build the per-quality slot-to-unlock-star map and the group's MaxSlot.
		/// </summary>
		protected int m_Slot = default;
        public int Slot
        {
            get { Initialize(); return m_Slot; }
            protected set { m_Slot = value; }
        }
		
		/// <summary>
		/// Read by ThroneStarConfigCategory as the chip count for this star. On the star-0 row it
		/// also serves as the compose number.
		/// </summary>
		protected int m_Chip = default;
        public int Chip
        {
            get { Initialize(); return m_Chip; }
            protected set { m_Chip = value; }
        }
		
		protected int m_SkillLv = default;
        public int SkillLv
        {
            get { Initialize(); return m_SkillLv; }
            protected set { m_SkillLv = value; }
        }
		
		protected int m_Hp = default;
        public int Hp
        {
            get { Initialize(); return m_Hp; }
            protected set { m_Hp = value; }
        }
		
		protected int m_Atk = default;
        public int Atk
        {
            get { Initialize(); return m_Atk; }
            protected set { m_Atk = value; }
        }
		
		protected int m_Defend = default;
        public int Defend
        {
            get { Initialize(); return m_Defend; }
            protected set { m_Defend = value; }
        }
		
		protected Fix64 m_DamageReduce = default;
        public Fix64 DamageReduce
        {
            get { Initialize(); return m_DamageReduce; }
            protected set { m_DamageReduce = value; }
        }
		
		protected Fix64 m_Damage = default;
        public Fix64 Damage
        {
            get { Initialize(); return m_Damage; }
            protected set { m_Damage = value; }
        }
		
		/// <summary>
		/// Star rows carry no bonus list, so bonus handling is turned off for this row type.
		/// </summary>
		public ThroneStarConfig()
		{
			m_HasBonus = false;
		}
        /// <summary>
        /// Reads the row into the fields and then calls the base Initialize. It returns false with
        /// no reread once m_Initialized is set.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
			InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Reads each column by header name. The two Fix64 columns use the fixed-point reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
		    m_Quality = this.QueryInt("Quality");
		    m_Star = this.QueryInt("Star");
		    m_Slot = this.QueryInt("Slot");
		    m_Chip = this.QueryInt("Chip");
		    m_SkillLv = this.QueryInt("SkillLv");
		    m_Hp = this.QueryInt("Hp");
		    m_Atk = this.QueryInt("Atk");
		    m_Defend = this.QueryInt("Defend");
		    m_DamageReduce = this.QueryFix64("DamageReduce");
		    m_Damage = this.QueryFix64("Damage");
        }
	}
}

/*
 * Holds one row of a boss display table: a unit type code, a bullet string, an array of arrow
 * offsets, an attack speed and a life value. LegionBossDisplayConfigCategory casts Type to
 * LegionBossShowUnitType to sort rows into boss, castle and turret groups. Getters call
 * Initialize, whose first run reads every column and then defers to base.Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public class LegionBossDisplayConfig : IConfig
    {
        /// <summary>
        /// The category casts this code to LegionBossShowUnitType. Codes other than Boss, Castle
        /// and Turret keep the row out of every group there.
        /// </summary>
        protected int m_Type;

        protected string m_Bullet;

        protected float[] m_ArrowOffset;

        protected float m_AtkSpeed;

        protected int m_Life;

        public int Type
        {
            get
            {
                Initialize();
                return m_Type;
            }
            protected set
            {
                m_Type = value;
            }
        }

        public string Bullet
        {
            get
            {
                Initialize();
                return m_Bullet;
            }
            protected set
            {
                m_Bullet = value;
            }
        }

        public float[] ArrowOffset
        {
            get
            {
                Initialize();
                return m_ArrowOffset;
            }
            protected set
            {
                m_ArrowOffset = value;
            }
        }

        public float AtkSpeed
        {
            get
            {
                Initialize();
                return m_AtkSpeed;
            }
            protected set
            {
                m_AtkSpeed = value;
            }
        }

        public int Life
        {
            get
            {
                Initialize();
                return m_Life;
            }
            protected set
            {
                m_Life = value;
            }
        }

        public LegionBossDisplayConfig()
        {
            // m_HasBonus is set to false for this record type.
            this.m_HasBonus = false;
        }
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.m_Type = QueryInt("Type");
            this.m_Bullet = QueryString("Bullet");
            // ArrowOffset is read as a float array through QueryFloatArrayS, while AtkSpeed is a
            // single float.
            this.m_ArrowOffset = QueryFloatArrayS("ArrowOffset");
            this.m_AtkSpeed = QueryFloat("AtkSpeed");
            this.m_Life = QueryInt("Life");
        }
    }
}

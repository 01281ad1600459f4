/*
 * Holds a dungeon-level record (group, level, three bonus id/count pairs) loaded lazily: any
 * getter calls Initialize, which fills the fields via InitializeGeneratedFields on a first
 * effective call and then returns base.Initialize's result. Group and Level override the base
 * type's members, and the six bonus properties are added by this class.
 */
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
    public class CarnivalDungeonLevelConfig_2: CarnivalDungeonLevelConfig
    {
        /// <summary>
        /// Defaults to 0 until the first getter call loads the record.
        /// </summary>
        protected int m_Group;
        
        protected int m_Level;
        
        protected int m_BonusId1;
        
        protected int m_BonusNum1;
        
        protected int m_BonusId2;
        
        protected int m_BonusNum2;
        
        protected int m_BonusId3;
        
        protected int m_BonusNum3;

        /// <summary>
        /// The pattern shared by every property here: load through Initialize, then return the
        /// field. The setter stores only, so it can be used during loading.
        /// </summary>
        public override int Group
        {
            get
            {
                this.Initialize();
                return this.m_Group;
            }
            protected set
            {
                this.m_Group = value;
            }
        }
        
        public override int Level
        {
            get
            {
                this.Initialize();
                return this.m_Level;
            }
            protected set
            {
                this.m_Level = value;
            }
        }

        public int BonusId1
        {
            get
            {
                this.Initialize();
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
                this.Initialize();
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
                this.Initialize();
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
                this.Initialize();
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
                this.Initialize();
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
                this.Initialize();
                return this.m_BonusNum3;
            }
            protected set
            {
                this.m_BonusNum3 = value;
            }
        }

        /// <summary>
        /// Sets the inherited m_HasBonus flag to true at construction, ahead of any loading.
        /// </summary>
        public CarnivalDungeonLevelConfig_2()
        {
            this.m_HasBonus = true;
        }

        /// <summary>
        /// When m_Initialized is already set, this returns false and loads nothing. Otherwise it
        /// reads this class's values first and then hands over to base.Initialize, whose result it
        /// returns. An exception in the derived load leaves base.Initialize uncalled.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
                return false;
            
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// Marked so the JIT neither inlines nor optimises it. Each QueryInt call looks up the
        /// value stored under the given name; reading a getter here would call Initialize again
        /// while m_Initialized is still false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Group = this.QueryInt("Group");
            this.Level = this.QueryInt("Level");
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }
    }
}

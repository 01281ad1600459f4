/*
 * Holds one dungeon configuration record whose values load lazily. Every public getter first calls
 * Initialize. While m_Initialized is false, Initialize runs InitializeGeneratedFields to copy each
 * value out of the base query methods, then returns base.Initialize's result. This class reads
 * m_Initialized but never writes it, so whether a later read skips the reload depends on the base
 * class. The constructor marks the record as carrying bonus data before any value is loaded.
 */
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
    public class CarnivalDungeonConfig_3100: CarnivalDungeonConfig
    {
        /// <summary>
        /// Each backing field keeps its default (0, or null for the string) until
        /// InitializeGeneratedFields fills it; the getters call Initialize before returning one.
        /// </summary>
        protected int m_Loops;
        
        protected int m_No;
        
        protected string m_Name;
        
        protected int m_Cond;
        
        /// <summary>
        /// The only value here kept as a long and read with QueryLong, so it can hold numbers
        /// beyond the int range the other numeric fields are limited to.
        /// </summary>
        protected long m_Damage;
        
        protected int m_Group;
        
        protected int m_AddDegree;
        
        /// <summary>
        /// Three id/count pairs declared on this class itself; their properties are not overrides,
        /// so they are reachable only through a reference typed as CarnivalDungeonConfig_3100.
        /// </summary>
        protected int m_BonusId1;
        
        protected int m_BonusNum1;
        
        protected int m_BonusId2;
        
        protected int m_BonusNum2;
        
        protected int m_BonusId3;
        
        protected int m_BonusNum3;
        
        /// <summary>
        /// Every property follows this shape: the getter calls Initialize, ignores its bool result
        /// and returns the field. The protected setter only stores, so InitializeGeneratedFields
        /// can assign through it without re-entering Initialize.
        /// </summary>
        public override int Loops
        {
            get
            {
                this.Initialize();
                return this.m_Loops;
            }
            protected set
            {
                this.m_Loops = value;
            }
        }
        
        public override int No
        {
            get
            {
                this.Initialize();
                return this.m_No;
            }
            protected set
            {
                this.m_No = value;
            }
        }

        public override string Name
        {
            get
            {
                this.Initialize();
                return this.m_Name;
            }
            protected set
            {
                this.m_Name = value;
            }
        }

        public override int Cond
        {
            get
            {
                this.Initialize();
                return this.m_Cond;
            }
            protected set
            {
                this.m_Cond = value;
            }
        }

        public override long Damage
        {
            get
            {
                this.Initialize();
                return this.m_Damage;
            }
            protected set
            {
                this.m_Damage = value;
            }
        }
        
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

        public override int AddDegree
        {
            get
            {
                this.Initialize();
                return this.m_AddDegree;
            }
            protected set
            {
                this.m_AddDegree = value;
            }
        }

        /// <summary>
        /// Unlike the overrides above, this and the following bonus properties are new members;
        /// InitializeGeneratedFields writes their fields directly rather than through these
        /// setters.
        /// </summary>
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
        /// Sets the inherited m_HasBonus flag at construction, so it is already true before any
        /// getter has run Initialize.
        /// </summary>
        public CarnivalDungeonConfig_3100()
        {
            this.m_HasBonus = true;
        }

        /// <summary>
        /// Returns false at once when m_Initialized is set. Otherwise it fills this class's fields
        /// first and then returns whatever base.Initialize returns, so base-class loading runs
        /// after the derived values are in place. If InitializeGeneratedFields throws,
        /// base.Initialize is not reached.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
                return false;
            
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// The attribute stops the JIT from inlining or optimising this method. Each value comes
        /// from a base query method keyed by a name string; for example, QueryInt("No") supplies
        /// No. No getter may be read here: a getter calls Initialize, and while m_Initialized is
        /// still false that would start this load again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Name = this.QueryString("Name");
            this.Cond = this.QueryInt("Cond");
            this.Damage = this.QueryLong("Damage");
            this.Group = this.QueryInt("Group");
            this.AddDegree = this.QueryInt("AddDegree");
            // From here on values go straight into the backing fields instead of through setters;
            // both forms only store the value.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }
    }
}

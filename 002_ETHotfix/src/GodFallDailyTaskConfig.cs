/*
 * Holds one row of a daily task table as six integer columns that are read lazily from the row's
 * config data. Every public getter calls Initialize before returning its backing field, so the
 * first read of any property fills all six fields at once. InitializeGeneratedFields does that
 * fill, pulling each value by column name with QueryInt. Once m_Initialized is true, later calls
 * return immediately and the getters return the stored fields.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    public class GodFallDailyTaskConfig : IConfig
    {
        protected int m_TaskType;
        public int TaskType
        {
            get
            {
                // Reading TaskType before anything else triggers the full column fill; the getter
                // ignores the bool that Initialize returns.
                Initialize();
                return this.m_TaskType;
            }

            // The setter writes the field without calling Initialize, so InitializeGeneratedFields
            // can assign through it without re-entering the fill.
            protected set
            {
                this.m_TaskType = value;
            }
        }
        protected int m_NeedValue;
        public int NeedValue
        {
            get
            {
                Initialize();
                return this.m_NeedValue;
            }

            protected set
            {
                this.m_NeedValue = value;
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

        public GodFallDailyTaskConfig()
        {
            // Rows of this type carry BonusId/BonusNum columns, so the constructor sets the
            // inherited m_HasBonus flag to true before any lazy fill runs.
            this.m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Returns false without re-reading any column once the row is initialized, which keeps
            // repeated getter calls from querying again.
            if(this.m_Initialized)
            {
                return false;
            }
            // This row's columns are filled before base.Initialize is entered, so they are already
            // in place when the base version runs.
            this.InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Each column is looked up by its literal name string, not by the property, so
            // renaming a property leaves its key unchanged.
            this.TaskType = this.QueryInt("TaskType");
            this.NeedValue = this.QueryInt("NeedValue");
            this.BonusId1 = this.QueryInt("BonusId1");
            this.BonusNum1 = this.QueryInt("BonusNum1");
            this.BonusId2 = this.QueryInt("BonusId2");
            this.BonusNum2 = this.QueryInt("BonusNum2");
        }
    }
}

/*
 * Declares the VoidClash task table, built on the theme task base classes, and a row type that
 * reads its eleven columns on demand. The category names the row type and its resource path, and
 * it exposes itself through the static Instance after the base EndInit. Each getter first calls
 * Initialize, which queries Group, TaskId, Cond, three bonus id and count pairs, Reset and SubId.
 * It then returns whatever base.Initialize returns.
 */
namespace ETHotfix
{
    using System;
    using MongoDB.Bson;
    using MongoDB.Bson.Serialization.Attributes;
    using MongoDB.Bson.Serialization.IdGenerators;
    using ETModel;

    [Config(-1073741568)]
    public class VoidClashTaskConfigCategory : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Holds the most recently loaded category; EndInit below assigns it after the base load.
        /// </summary>
        public static VoidClashTaskConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(VoidClashTaskConfig); }
        }

        public override string ConfigFile
        {
            get { return "Theme/VoidClashTaskConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    
    public class VoidClashTaskConfig: ThemeTaskConfig
    {
        protected int m_Group;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_Reset;
        protected int m_SubId;

        public override int Group
        {
            // Initialize runs first, so the first read of any column fills all eleven fields
            // before this one is returned.
            get { Initialize(); return m_Group; }
            protected set { m_Group = value; }
        }

        public override int TaskId
        {
            get { Initialize(); return m_TaskId; }
            protected set { m_TaskId = value; }
        }

        public override int Cond
        {
            get { Initialize(); return m_Cond; }
            protected set { m_Cond = value; }
        }

        /// <summary>
        /// The three bonus pairs are plain properties rather than overrides, so they are read
        /// through a VoidClashTaskConfig reference.
        /// </summary>
        public int BonusId1
        {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }

        public int BonusNum1
        {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }

        public int BonusId2
        {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }

        public int BonusNum2
        {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }

        public int BonusId3
        {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }

        public int BonusNum3
        {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }

        public override int Reset
        {
            get { Initialize(); return m_Reset; }
            protected set { m_Reset = value; }
        }

        public int SubId
        {
            get { Initialize(); return m_SubId; }
            protected set { m_SubId = value; }
        }

        public VoidClashTaskConfig()
        {
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Returns false without touching the fields once loaded; this class never sets the
            // flag.
            if (m_Initialized == true)
                return false;
            // The columns are read before base.Initialize, so the base step sees a fully populated
            // row.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Tells the JIT neither to inline nor to optimise this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            Group = QueryInt("Group");
            TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
			Reset = QueryInt("Reset");
            m_SubId = QueryInt("SubId");

        }
    }
}
